/*
 * Each frame, checks for an object tagged "ChainBat" and mirrors its presence on the five
 * fighters' chain-bat models. If no tagged object is found, ChainBatOff hides the model on every
 * active fighter. If one exists and is active, ChainBatOn shows the model on every active fighter.
 * The fighter and model fields are paired by name and must all be assigned, since each one is read
 * every frame.
 */
using UnityEngine;


public class ChainBat_Checker : MonoBehaviour {
    public GameObject ChainBat;
    public GameObject king, law, jin, paul, nina;
    public GameObject kingChainBat, ninaChainBat, LawChainBat, PaulChainBat, JinChainBat;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // A deactivated chain bat is not returned by the tag search, so it counts as absent and
        // the models are hidden.
        ChainBat = GameObject.FindGameObjectWithTag("ChainBat");
        if (ChainBat == null)
        {
            Invoke("ChainBatOff", 0.0f);

        }
        else if (ChainBat.activeSelf)
        {
            Invoke("ChainBatOn", 0.0f);
        }
    }
    /// <summary>
    /// Inactive fighters' models are left unchanged.
    /// </summary>
    void ChainBatOff()
    {
        if (king.activeSelf)
        {
            kingChainBat.SetActive(false);
        }
        if (nina.activeSelf)
        {
            ninaChainBat.SetActive(false);
        }
        if (jin.activeSelf)
        {
            JinChainBat.SetActive(false);
        }
        if (paul.activeSelf)
        {
            PaulChainBat.SetActive(false);
        }
        if (law.activeSelf)
        {
            LawChainBat.SetActive(false);
        }
    }

    void ChainBatOn()
    {
        if (king.activeSelf)
        {
            kingChainBat.SetActive(true);
        }
        if (nina.activeSelf)
        {
            ninaChainBat.SetActive(true);
        }
        if (jin.activeSelf)
        {
            JinChainBat.SetActive(true);
        }
        if (paul.activeSelf)
        {
            PaulChainBat.SetActive(true);
        }
        if (law.activeSelf)
        {
            LawChainBat.SetActive(true);
        }
    }
}
