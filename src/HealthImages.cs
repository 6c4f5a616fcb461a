/*
 * Hides the pause menu, then shows the health image indexed by the saved SelectedPlayer value.
 */
using UnityEngine;

public class HealthImages : MonoBehaviour {
    public GameObject pauseMenu;
    public GameObject[] Images;
	// Use this for initialization
	void Start ()
    {
        pauseMenu.SetActive(false);
        Images[PlayerPrefs.GetInt("SelectedPlayer")].SetActive(true);
    }
}
