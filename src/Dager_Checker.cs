/*
 * Each frame, searches for an object tagged "Dagger" and syncs the dagger models of the five
 * fighters to it. When the search finds nothing, DaggerOff hides the dagger on each active
 * fighter. When it finds an active dagger, DaggerOn shows the dagger on each active fighter. All
 * ten fighter and dagger fields are read on every call, so each one needs to be assigned.
 */
using UnityEngine;

public class Dager_Checker : MonoBehaviour {
    public GameObject Dagger;
    public GameObject king, law, jin, paul, nina;
    public GameObject kingDagger,ninaDagger, LawDagger, PaulDagger, JinDagger;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Only active objects are found by tag, so a dagger that has been switched off is treated
        // the same as a missing one.
        Dagger = GameObject.FindGameObjectWithTag("Dagger");
        if (Dagger == null)
        {
            Invoke("DaggerOff", 0.0f);

        }
        else if (Dagger.activeSelf)
        {
            Invoke("DaggerOn", 0.0f);
        }

    }
    /// <summary>
    /// Inactive fighters' models are left unchanged.
    /// </summary>
    void DaggerOff()
    {
        if(king.activeSelf)
        {
            kingDagger.SetActive(false);
        }
        if (nina.activeSelf)
        {
            ninaDagger.SetActive(false);
        }
        if (jin.activeSelf)
        {
            JinDagger.SetActive(false);
        }
        if (paul.activeSelf)
        {
            PaulDagger.SetActive(false);
        }
        if (law.activeSelf)
        {
            LawDagger.SetActive(false);
        }
    }

    void DaggerOn()
    {

        if (king.activeSelf)
        {
            kingDagger.SetActive(true);
        }
        if (nina.activeSelf)
        {
            ninaDagger.SetActive(true);
        }
        if (jin.activeSelf)
        {
            JinDagger.SetActive(true);
        }
        if (paul.activeSelf)
        {
            PaulDagger.SetActive(true);
        }
        if (law.activeSelf)
        {
            LawDagger.SetActive(true);
        }
    }
}
