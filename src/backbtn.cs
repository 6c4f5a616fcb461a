using UnityEngine;

public class backbtn : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void back()
    {
        // Invoke uses scaled time, so this never fires while timeScale is 0.
        Invoke("LoadMainMenu", 0.5f);
    }
    void LoadMainMenu()
    {
        Application.LoadLevel("Main_Menu");

    }
}
