/*
 * Handles the in-level menus. Pausing freezes time by setting Time.timeScale to 0, while resume,
 * restart and the exit confirmation set it back to 1. Exit opens a panel, and its Yes button loads
 * Main_Menu. Next loads the scene whose name is the current numeric scene name plus one. Most
 * actions show a Heyzap interstitial when one is ready; restart tries an incentivized ad instead.
 * The banner ad is hidden at start.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System;

public class checkpointCollider : MonoBehaviour {

    public GameObject pausePanel;
    public GameObject exitPanel;
    public GameObject youlose, youwon;

    // Use this for initialization
    void Start () {


        pausePanel.SetActive(false);

        Heyzap.HZBannerAd.Hide();
         

    }


    public string NextLevel = string.Empty;
    
    void YouWon()
    {

        youwon.SetActive(true);

        if (Heyzap.HZInterstitialAd.IsAvailable())
        {
            Heyzap.HZInterstitialAd.Show();
        }

    }

    void YouLose()
    {
        youlose.SetActive(true);
        if (Heyzap.HZInterstitialAd.IsAvailable())
        {
            Heyzap.HZInterstitialAd.Show();
        }
    }


    public void pauseButton(){

        Time.timeScale = 0;

        //Advertisment...
        if (Heyzap.HZInterstitialAd.IsAvailable())
        {
            Heyzap.HZInterstitialAd.Show();
        }
        pausePanel.SetActive(true);

    }

    public void Open_Shop()
    {
        // Freezes time like pausing does but shows no panel; Close_Shop restores normal speed.
        Time.timeScale = 0f;
               
    }


    public void Close_Shop()
    {
        Time.timeScale = 1f;
        
       
    }

    public void restartButton(){

        
        if (Heyzap.HZIncentivizedAd.IsAvailable())
        {
            Heyzap.HZIncentivizedAd.Show();
        }
        SceneManager.LoadScene (SceneManager.GetActiveScene().name);
        // Time.timeScale carries over between scenes, so it must be reset to 1 or the reloaded
        // level would start frozen.
        Time.timeScale = 1;
		    


	}

    

	public void exitButton(){

		exitPanel.SetActive (true);
        //Advertisment...
        if (Heyzap.HZInterstitialAd.IsAvailable())
        {
            Heyzap.HZInterstitialAd.Show();
        }


    }

	public void resumeButton(){

        //Advertisment...
        if (Heyzap.HZInterstitialAd.IsAvailable())
        {
            Heyzap.HZInterstitialAd.Show();
        }

        pausePanel.SetActive(false);
        
        Time.timeScale = 1;

    }

	public void OkayButton(){

	
	}

	public void YesButton(){

        Application.LoadLevel("Main_Menu");

        Time.timeScale = 1;

        if (Heyzap.HZInterstitialAd.IsAvailable())
        {
            Heyzap.HZInterstitialAd.Show();

        }

    }

	public void NoButton(){

        exitPanel.SetActive (false);

        if (Heyzap.HZInterstitialAd.IsAvailable())
        {
            Heyzap.HZInterstitialAd.Show();

        }
    }

    public void NextButton()
    {
        String currentLevel = SceneManager.GetActiveScene().name;

        // Requires the scene name to be a plain integer; a name such as "Level3" makes int.Parse
        // throw. Example: scene "3" loads scene "4".
        int parsedValue = int.Parse(currentLevel);


        Debug.Log(parsedValue + " ggggggg");

        SceneManager.LoadScene((parsedValue + 1) + string.Empty);

        //Advertisment...
        if (Heyzap.HZInterstitialAd.IsAvailable())
        {
            Heyzap.HZInterstitialAd.Show();

        }

    }

}
