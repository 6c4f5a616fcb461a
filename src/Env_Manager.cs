using UnityEngine;

public class Env_Manager : MonoBehaviour {


    public GameObject City;
    public GameObject Village;
    // Use this for initialization
    void Start () {


        // An unset key reads 0, so Village is the default; other values leave both objects
        // unchanged.
        if (PlayerPrefs.GetInt("SelectedEnv") == 0)
        {
            City.SetActive(false);
            Village.SetActive(true);
        }


        if (PlayerPrefs.GetInt("SelectedEnv") == 1)
        {
            City.SetActive(true);
            Village.SetActive(false);

        }
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
