using UnityEngine;

public class DestinationScript : MonoBehaviour {

    /// <summary>
    /// Set in the Inspector; nothing in this class reads it.
    /// </summary>
    public string NextLevelName = string.Empty;
   

    // Use this for initialization
    void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
