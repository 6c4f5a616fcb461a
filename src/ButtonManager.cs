/*
 * Cycles a showroom of four car objects in the fixed order car1 to car4, keeping one visible and
 * toggling the left and right arrow buttons at the ends. It then stores the shown car's position
 * as SelectedPlayer and loads the level selection scene. Left and Right choose their branch by
 * testing the cars in that order, so the first active car decides each step.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonManager : MonoBehaviour {
    public GameObject car1;
    public GameObject car2;
    public GameObject car3;
    public GameObject car4;
    public GameObject leftbutton;
    public GameObject rightbutton;
	public void Left()
	{
		// At car1 there is nothing further left, so only the arrows change: left hides and right
		// shows.
		if (car1.activeInHierarchy)
        {
            rightbutton.SetActive(true);
            leftbutton.SetActive(false);
        }
        else if (car2.activeInHierarchy)
        {
            car1.SetActive(true);
            car2.SetActive(false);
            car3.SetActive(false);
            car4.SetActive(false);

            rightbutton.SetActive(true);
            leftbutton.SetActive(false);
        }
        else if (car3.activeInHierarchy)
        {
            car1.SetActive(false);
            car3.SetActive(false);
            car2.SetActive(true);
            car4.SetActive(false);
            rightbutton.SetActive(true);
            leftbutton.SetActive(true); 
        }
        else if (car4.activeInHierarchy)
        {
            car1.SetActive(false);
            car3.SetActive(true);
            car2.SetActive(false);
            car4.SetActive(false);
            rightbutton.SetActive(true);
            leftbutton.SetActive(true);
        }
    }
	/// <summary>
	/// Mirrors Left by moving one car forward; reaching car4 hides the right arrow because no car
	/// follows it.
	/// </summary>
	public void Right()
	{
		if (car1.activeInHierarchy)
        {
            leftbutton.SetActive(true);
            rightbutton.SetActive(true);
            car1.SetActive(false);
            car3.SetActive(false);
            car2.SetActive(true);
        }
        else if (car2.activeInHierarchy)
        {
            rightbutton.SetActive(true);
            leftbutton.SetActive(true);
            car1.SetActive(false);
            car2.SetActive(false);
            car3.SetActive(true);
           
        }
        else if (car3.activeInHierarchy)
        {
            car4.SetActive(true);
            car1.SetActive(false);
            car2.SetActive(false);
            car3.SetActive(false);
            rightbutton.SetActive(false);
            
        }
        else if (car4.activeInHierarchy)
        {
            leftbutton.SetActive(true);

            rightbutton.SetActive(false);
        }
    }
    public void Select()
    {
        // The four checks are separate ifs, so if several cars were active the last one wins; for
        // example, car2 and car3 both active saves 2. With no car active the preference is left as
        // it was and the scene still loads.
        if (car1.activeInHierarchy)
        {
            PlayerPrefs.SetInt("SelectedPlayer", 0);
        }
        if (car2.activeInHierarchy)
        {
            PlayerPrefs.SetInt("SelectedPlayer", 1);
        }
        if (car3.activeInHierarchy)
        {
            PlayerPrefs.SetInt("SelectedPlayer", 2);

        }
        if (car4.activeInHierarchy)
        {
            PlayerPrefs.SetInt("SelectedPlayer", 3);

        }
        Application.LoadLevel("Level_selection");
    }

    // Use this for initialization
    void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
