using UnityEngine;

public class SceneTwo : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			// Escape loads the previous build index, so this depends on the scene order in the
			// build settings.
			Application.LoadLevel(Application.loadedLevel - 1);
		}
	}
}
