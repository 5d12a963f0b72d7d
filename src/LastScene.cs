using UnityEngine;
using System.Collections;
public class LastScene : MonoBehaviour {
	// Use this for initialization

	void Start () {
		// Set before the prompt so that FinalScene.AddMask accepts masks in this scene.
		GameManager.Instance.b_isRateCall = true;
		StartCoroutine("RateUsCall");
	}

	IEnumerator RateUsCall()
	{
		yield return new WaitForSeconds (3f);
		FindObjectOfType<RateUSDailouge>().ShowCallOut();

	}


	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel(Application.loadedLevel - 1);
		}
	}
}
