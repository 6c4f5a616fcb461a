using UnityEngine;





/// <summary>
/// Only logs a message when started; it shows no ad itself.
/// </summary>
public class Ad : MonoBehaviour {



	// Use this for initialization
	void Start () {
		Debug.Log("Chal gya Ad");
	}
	
	// Update is called once per frame
	void Update () {
    
		
	}
}
