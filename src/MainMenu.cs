/*
 * Starts the main menu's looping tweens, starts the bg music if it is silent and keeps the bg
 * object across scene loads. It also handles the three buttons: play loads the next scene by build
 * index, and the other two open external pages.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {
	
	// Use this for initialization
	void Start () {

		// With loopType pingPong, play slides 0.2 units right and back to its start without end.
		iTween.MoveTo(GameObject.Find("play"),iTween.Hash("position",new Vector3(GameObject.Find("play").transform.position.x + 0.2f,GameObject.Find("play").transform.position.y,0),
		                                                  "easeType",iTween.EaseType.easeOutSine,
		                                                  "time",0.5f,
		                                                  "loopType",iTween.LoopType.pingPong,
		                                                  "speed",1f));
		// Tilting first moves the start of policy's ping-pong, which runs between its rotation at
		// that moment and z of -5.
		GameObject.Find("policy").transform.Rotate(new Vector3(0,0,5));
		iTween.RotateTo(GameObject.Find("more"),iTween.Hash("z",-5f,
		                                                    "loopType",iTween.LoopType.pingPong,
		                                                    "speed",45f,
		                                                    "easeType",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("policy"),iTween.Hash("z",-5f,
		                                                      "loopType",iTween.LoopType.pingPong,
		                                                      "speed",45f,
		                                                      "easeType",iTween.EaseType.linear));
		iTween.ScaleTo(GameObject.Find("title"),iTween.Hash("x",1.1f,"y",1.1f,
		                                                    "time",0.5f,
		                                                    "easetype",iTween.EaseType.easeOutElastic,
		                                                    "loopType",iTween.LoopType.pingPong));
		// Checked first because Play on a source that is already playing restarts the clip from
		// the beginning.
		if(!GameObject.Find("bg").GetComponent<AudioSource>().isPlaying)
		{
			GameObject.Find("bg").GetComponent<AudioSource>().Play();
		}
		DontDestroyOnLoad(GameObject.Find("bg"));
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void play()
	{
		print("Calling play button main menu ");
		// Loads by build index: a menu at index 0 loads index 1.
		Application.LoadLevel(Application.loadedLevel + 1);
	}

	void more()
	{
		print("Calling more button main menu ");
		Application.OpenURL("https://play.google.com/store/apps/dev?id=DEVELOPER_ID");
	}

	void policy()
	{
		print("Calling policy button main menu ");
		Application.OpenURL("http://dorrivex.example/PRIVACY-POLICY-dorrivex.html");
	}
}
