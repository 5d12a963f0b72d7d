using UnityEngine;

public class BgSoundScript : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// The main menu brings a new bg on each visit; the one kept from the first plays on.
		if(FindObjectsOfType<BgSoundScript>().Length > 1)
		{
			Destroy(gameObject);
			return;
		}
		// Keeps this object alive across scene loads so the sound continues.
		DontDestroyOnLoad(gameObject);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
