/*
 * Each frame, looks up the object tagged "Knife" and turns each active fighter's knife model on or
 * off to match. A missing knife triggers KnifeOff, and an active one triggers KnifeOn. Each method
 * checks the five fighters separately, so any combination of active fighters is handled. Inactive
 * fighters keep their knife's current state.
 */
using UnityEngine;


public class KnifeChecker : MonoBehaviour {
    public GameObject knife;
    public GameObject king, law, jin, paul, nina;
    public GameObject kingKnife, ninaknife, LawKnife, PaulKnife, JinKnife;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // The tag lookup skips inactive objects, so a disabled knife also yields null and hides
        // the models.
        knife = GameObject.FindGameObjectWithTag("Knife");
        if (knife == null)
        {
            Invoke("KnifeOff", 0.0f);
            
        }
        else if(knife.activeSelf)
        {
            Invoke("KnifeOn", 0.0f);
        }

    }

    void KnifeOff()
    {
        if(king.activeSelf)
        {
            kingKnife.SetActive(false);
        }
        if (nina.activeSelf)
        {
            ninaknife.SetActive(false);
        }
        if (jin.activeSelf)
        {
            JinKnife.SetActive(false);
        }
        if (paul.activeSelf)
        {
            PaulKnife.SetActive(false);
        }
        if (law.activeSelf)
        {
            LawKnife.SetActive(false);
        }
    }

    void KnifeOn()
    {

        if (king.activeSelf)
        {
            kingKnife.SetActive(true);
        }
        if (nina.activeSelf)
        {
            ninaknife.SetActive(true);
        }
        if (jin.activeSelf)
        {
            JinKnife.SetActive(true);
        }
        if (paul.activeSelf)
        {
            PaulKnife.SetActive(true);
        }
        if (law.activeSelf)
        {
            LawKnife.SetActive(true);
        }
    }
}
