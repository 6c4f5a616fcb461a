using UnityEngine;

public class BossScript : MonoBehaviour {

	// Use this for initialization
	void Start ()
    {
        // The scene needs an object named PlayerHealthBar with BossHealth, or Start throws.
        GameObject.Find("PlayerHealthBar").GetComponent<BossHealth>().Boss = this.gameObject;
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
