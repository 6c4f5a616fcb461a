/*
 * Each frame, looks for an object tagged "Bat" and shows or hides the bat model held by whichever
 * of the five fighters is active. If no tagged object is found, the active fighters' bats are
 * turned off. If one is found and active, they are turned on. Fighters that are inactive keep
 * their bat in its current state.
 */
using UnityEngine;


public class BatChecker : MonoBehaviour {
    public GameObject bat;
    public GameObject king, nina, law, jin, paul;
    public GameObject kingBat, ninaBat, lawBat, PaulBat, JinBat;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // FindGameObjectWithTag only returns active objects, so a deactivated bat also gives null
        // here and takes the BatOff branch.
        bat = GameObject.FindGameObjectWithTag("Bat");
        if (bat == null)
        {
            Invoke("BatOff", 0.0f);
        }
        else if (bat.activeSelf)
        {
            Invoke("BatOn", 0.0f);
        }

    }

    void BatOff()
    {
        if (king.activeSelf)
        {
            kingBat.SetActive(false);
        }
        if (nina.activeSelf)
        {
            ninaBat.SetActive(false);
        }
        if (jin.activeSelf)
        {
            JinBat.SetActive(false);
        }
        if (paul.activeSelf)
        {
            PaulBat.SetActive(false);
        }
        if (law.activeSelf)
        {
            lawBat.SetActive(false);
        }
    }


    void BatOn()
    {
        if (king.activeSelf)
        {
            kingBat.SetActive(true);
        }
        if (nina.activeSelf)
        {
            ninaBat.SetActive(true);
        }
        if (jin.activeSelf)
        {
            JinBat.SetActive(true);
        }
        if (paul.activeSelf)
        {
            PaulBat.SetActive(true);
        }
        if (law.activeSelf)
        {
            lawBat.SetActive(true);
        }
    }
}
