/*
 * Drives a character shop screen that shows the saved coin total, lets the player pick a character
 * button, buy locked characters with coins and move on to stage selection. Coins live in the
 * CoinPref preference, which each method reads and writes directly. Data holds the last picked
 * character and must be set by Char_Sel_Btn before Buy_Function runs.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public class Character_Manager : MonoBehaviour
{

	public Text Coins_text;
	public Text Price_Text;
	public GameObject Coins_Panel;
	public GameObject Purchase_Btn;
	public GameObject Select_Btn;
	public GameObject Price;
	private character_Data Data;
	private int temp_Coins;

	// Use this for initialization
	void Start ()
	{
		Coins_text.text = PlayerPrefs.GetInt ("CoinPref").ToString ();
		temp_Coins = PlayerPrefs.GetInt ("CoinPref");
		PlayerPrefs.SetInt ("Player 1", 1);
		if (Heyzap.HZInterstitialAd.IsAvailable ()) {
			Heyzap.HZInterstitialAd.Show ();
		}
	}

	/// <summary>
	/// Reads the character data from whatever UI object the event system reports as selected, so
	/// this must be wired to a character button's click. The previous pick's selector is hidden
	/// first so only one shows.
	/// </summary>
	public void Char_Sel_Btn (int index)
	{
		if (Data != null) {
			Data.Selector.SetActive (false);
		}
		PlayerPrefs.SetInt ("SelectedPlayer", index);
		Data = EventSystem.current.currentSelectedGameObject.GetComponent<character_Data> ();
		Data.Selector.SetActive (true);
		if (Data.Locked) {
			Purchase_Btn.GetComponent<Button> ().interactable = true;
			Select_Btn.GetComponent<Button> ().interactable = false;
			Price.SetActive (true);
			Price_Text.text = Data.Price.ToString ();
		} else {
			Purchase_Btn.GetComponent<Button> ().interactable = false;
			Select_Btn.GetComponent<Button> ().interactable = true;
			Price.SetActive (false);
		}
	}

	public void Back ()
	{
		SceneManager.LoadScene ("Main_Menu");
	}

	/* Purchase Function */
	public void Buy_Function ()
	{
		// Re-reads coins rather than using temp_Coins, since Earn_Coins changes the preference
		// without updating it; for example, 500 coins and a price of 300 leaves 200 saved.
		temp_Coins = PlayerPrefs.GetInt ("CoinPref");
		if (temp_Coins >= Data.Price) {
			temp_Coins = temp_Coins - Data.Price;
			PlayerPrefs.SetInt ("CoinPref", temp_Coins);
			Coins_text.text = PlayerPrefs.GetInt ("CoinPref").ToString ();

			/* Character Unlocked */
			Data.Locked = false;

			/* Save the unlocked character to PlayerPrefs */
			PlayerPrefs.SetInt (Data.gameObject.name, 1);
            Purchase_Btn.GetComponent<Button>().interactable = false;
            Select_Btn.GetComponent<Button>().interactable = true;
            Price.SetActive(false);
            Data.gameObject.transform.GetChild(1).gameObject.SetActive(false);
        }

        else

        {
			Coins_Panel.SetActive (true);
		}
	}

	public void Coins_Update ()
	{
		Coins_text.text = PlayerPrefs.GetInt ("CoinPref").ToString ();
	}

	/* Additional Coins Button Add Coins */
	public void Earn_Coins ()
	{
		PlayerPrefs.SetInt ("CoinPref", PlayerPrefs.GetInt ("CoinPref") + 200);
		Coins_text.text = PlayerPrefs.GetInt ("CoinPref").ToString ();
	}

	public void Select_Function ()
	{
		SceneManager.LoadScene ("Stage Selection");
	}
}
