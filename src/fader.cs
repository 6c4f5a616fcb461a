/*
 * Makes a CanvasGroup pulse. FadeOut and FadeIn each start a half-second alpha lerp and schedule
 * the other to run 0.5 seconds later. Once Start calls FadeOut, the alpha keeps alternating
 * between 0 and 1 while the object stays active.
 */
using System.Collections;
using UnityEngine;

public class fader : MonoBehaviour
{
    public CanvasGroup UiElement;


    // Use this for initialization
    void Start()
    {

        FadeOut();

    }

    public void FadeIn()
    {
        if (this.gameObject.activeSelf)
        {
            StartCoroutine(FadeCanvasGroup(UiElement, UiElement.alpha, 1, 0.5f));
            Invoke("FadeOut", 0.5f);
        }
    }

    public void FadeOut()
    {
        if (this.gameObject.activeSelf)
        {
            StartCoroutine(FadeCanvasGroup(UiElement, UiElement.alpha, 0, 0.5f));
            Invoke("FadeIn", 0.5f);
        }
    }
    public IEnumerator FadeCanvasGroup(CanvasGroup cg, float start, float end, float lerpTime = 1)
    {
        float _timeStartedLerping = Time.time;
        float timeSinceStarted = Time.time - _timeStartedLerping;
        // Fraction of the fade done; with lerpTime 0.5, after 0.25 s it is 0.5, so alpha sits
        // halfway. Lerp clamps above 1, and the loop ends only after writing that clamped value,
        // so the end alpha is always set exactly.
        float percentageComplete = timeSinceStarted / lerpTime;

        while (true)
        {
            timeSinceStarted = Time.time - _timeStartedLerping;
            percentageComplete = timeSinceStarted / lerpTime;

            float currentValue = Mathf.Lerp(start, end, percentageComplete);

            cg.alpha = currentValue;

            if (percentageComplete >= 1)
                break;

            yield return new WaitForFixedUpdate();
        }
    }
}
