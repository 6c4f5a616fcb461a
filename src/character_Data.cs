/*
 * Always marks "Player 1" as owned, then reads a saved int stored under this object's name. The
 * character is unlocked when that value is 1, which hides its second child; otherwise it is locked
 * and the second child is shown. An unsaved name reads as 0 and so counts as locked.
 */
using UnityEngine;

public class character_Data : MonoBehaviour {

    public int Price;
    public bool Locked;
    public GameObject Selector;
    // Use this for initialization
    void Start () {

        PlayerPrefs.SetInt("Player 1", 1);
        string charName = this.gameObject.name;
        if (PlayerPrefs.GetInt(charName) == 1)
        {
            Locked = false;
            this.gameObject.transform.GetChild(1).gameObject.SetActive(false);
        }
        else
        {
            Locked = true;
            this.gameObject.transform.GetChild(1).gameObject.SetActive(true);
        }
    }
}
