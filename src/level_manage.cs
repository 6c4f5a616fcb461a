/*
 * Drives the level selection screen. On start it unlocks level buttons according to saved
 * progress. A level button stores the chosen level name and opens the loading_level scene, and
 * Back returns to stage selection.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class level_manage : MonoBehaviour
{


    string levelreached;
    public GameObject[] lockImageArray;



    // Use this for initialization
    void Start()
    {

        // A saved key "N" equal to 1 unlocks entries 0 through N−2 of lockImageArray: it hides the
        // lock image and makes the Button on that image's parent interactable. Example: if "5" is
        // set, indices 0–3 are unlocked. The checks only ever unlock and add up, so the highest
        // set key decides how far unlocking goes. Once "10" is set, the array needs at least 9
        // entries.
        if (PlayerPrefs.GetInt("2") == 1)
        {
            for (int i = 0; i <= 0; i++)
            {
                lockImageArray[i].SetActive(false);
                lockImageArray[i].transform.parent.gameObject.GetComponent<Button>().interactable = true;
            }

        }


        if (PlayerPrefs.GetInt("3") == 1)
        {
            for (int i = 0; i <= 1; i++)
            {
                lockImageArray[i].SetActive(false);
                lockImageArray[i].transform.parent.gameObject.GetComponent<Button>().interactable = true;
            }

        }

        if (PlayerPrefs.GetInt("4") == 1)
        {
            for (int i = 0; i <= 2; i++)
            {
                lockImageArray[i].SetActive(false);
                lockImageArray[i].transform.parent.gameObject.GetComponent<Button>().interactable = true;
            }

        }

        if (PlayerPrefs.GetInt("5") == 1)
        {
            for (int i = 0; i <= 3; i++)
            {
                lockImageArray[i].SetActive(false);
                lockImageArray[i].transform.parent.gameObject.GetComponent<Button>().interactable = true;
            }

        }

        if (PlayerPrefs.GetInt("6") == 1)
        {
            for (int i = 0; i <= 4; i++)
            {
                lockImageArray[i].SetActive(false);
                lockImageArray[i].transform.parent.gameObject.GetComponent<Button>().interactable = true;
            }

        }


        if (PlayerPrefs.GetInt("7") == 1)
        {
            for (int i = 0; i <= 5; i++)
            {
                lockImageArray[i].SetActive(false);
                lockImageArray[i].transform.parent.gameObject.GetComponent<Button>().interactable = true;
            }

        }


        if (PlayerPrefs.GetInt("8") == 1)
        {
            for (int i = 0; i <= 6; i++)
            {
                lockImageArray[i].SetActive(false);
                lockImageArray[i].transform.parent.gameObject.GetComponent<Button>().interactable = true;
            }

        }


        if (PlayerPrefs.GetInt("9") == 1)
        {
            for (int i = 0; i <= 7; i++)
            {
                lockImageArray[i].SetActive(false);
                lockImageArray[i].transform.parent.gameObject.GetComponent<Button>().interactable = true;
            }

        }


        if (PlayerPrefs.GetInt("10") == 1)
        {
            for (int i = 0; i <= 8; i++)
            {
                lockImageArray[i].SetActive(false);
                lockImageArray[i].transform.parent.gameObject.GetComponent<Button>().interactable = true;
            }

        }

    }

    public void Back()
    {
        // LoadScene takes effect on the next frame, so the ad check below still runs in this
        // scene.
        SceneManager.LoadScene("Stage Selection");

        if (Heyzap.HZInterstitialAd.IsAvailable())
        {
            Heyzap.HZInterstitialAd.Show();
        }


    }


    public void Level_Button(string levelname)
    {
        // Saves the chosen level name under "leveltoload" before switching to the loading_level
        // scene.
        PlayerPrefs.SetString("leveltoload", levelname);
        Application.LoadLevel("loading_level");
    }

}
