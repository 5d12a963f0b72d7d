/*
 * Runs the level select screen. It hides the lock objects l2 and l3 for levels already bought,
 * sways the three level buttons and shows the saved coin total. Level 1 always opens. Levels 2 and
 * 3 open when their PlayerPrefs flag is 1; otherwise a tap buys them for 2000 or 4000 coins. home
 * returns to the main menu, and earnCoin adds 50 coins through AdsHandler.PlayUnityVideoAd.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SelectionLevel : MonoBehaviour {
	public delegate void Callback<T>(T value);
	
	// Use this for initialization
	void Start () {

		// GetInt gives 0 for a missing key, so on a first run both locks stay visible.
		if(PlayerPrefs.GetInt("l2") == 1)
		{
			GameObject.Find("l2").SetActive(false);

		}
		if(PlayerPrefs.GetInt("l3") == 1)
		{
			GameObject.Find("l3").SetActive(false);
			
		}
		
		iTween.RotateTo(GameObject.Find("level1"),iTween.Hash("z",-2f,
		                                                    "loopType",iTween.LoopType.pingPong,
		                                                      "speed",10f,
		                                                      "easeType",iTween.EaseType.linear));
		
		iTween.RotateTo(GameObject.Find("level2"),iTween.Hash("z",-3f,
		                                                      "loopType",iTween.LoopType.pingPong,
		                                                      "speed",10f,
		                                                      "easeType",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("level3"),iTween.Hash("z",-3f,
		                                                      "loopType",iTween.LoopType.pingPong,
		                                                      "speed",10f,
		                                                      "easeType",iTween.EaseType.linear));
		GameObject.Find("coinText").GetComponent<tk2dTextMesh>().text = PlayerPrefs.GetInt(GameManager.Instance.coins).ToString();
	}
	
	// Update is called once per frame
	void Update () {
		// Refreshed every frame, so a purchase or the earnCoin reward shows at once.
		GameObject.Find("coinText").GetComponent<tk2dTextMesh>().text = PlayerPrefs.GetInt(GameManager.Instance.coins).ToString();

	}

	void Level1()
	{
		print("function calling 'Level1' coffee ");
		SceneManager.LoadScene("coffee");
		// LoadScene finishes during the next frame, so the interstitial call after it still runs.
		AdsHandler.Instance.ShowIntestitial ();
	}

	void Level2()
	{
		if(PlayerPrefs.GetInt("l2") == 1)
		{
			print("function calling 'Level2' burger ");
			SceneManager.LoadScene("fastfood");
			AdsHandler.Instance.ShowIntestitial ();
		}
		else
		{
			// A purchase only unlocks; opening takes a second tap. For example, 2500 coins become
			// 500, l2 is hidden and its flag saved as 1.
			if(PlayerPrefs.GetInt(GameManager.Instance.coins)>=2000)
			{
				PlayerPrefs.SetInt(GameManager.Instance.coins,PlayerPrefs.GetInt(GameManager.Instance.coins)-2000);
				GameObject.Find("l2").SetActive(false);
				PlayerPrefs.SetInt("l2",1);	
			}
			else
			{
				print("coins are not enough to unlock level / level is lockedd ");
			}
		}
	}

	void Level3()
	{
		if(PlayerPrefs.GetInt("l3") == 1)
		{
			SceneManager.LoadScene("icecream");
			print("function calling 'Level3' icecream ");
			AdsHandler.Instance.ShowIntestitial ();
		}
		else
		{
			// Same rule as level 2 at 4000 coins; with 3999 coins the level stays locked and the
			// total is unchanged.
			if(PlayerPrefs.GetInt(GameManager.Instance.coins)>=4000)
			{
				PlayerPrefs.SetInt(GameManager.Instance.coins,PlayerPrefs.GetInt(GameManager.Instance.coins)-4000);
				GameObject.Find("l3").SetActive(false);
				PlayerPrefs.SetInt("l3",1);	
			}
			else
			{
				print("coins are not enough to unlock level / level is lockedd ");
			}
		}
	}

	void home()
	{
		SceneManager.LoadScene("mainmenu");
		AdsHandler.Instance.ShowChartbost ();
	}

	void earnCoin()
	{
		// The 50 coins are added inside the callback, so they are saved only when AdsHandler calls
		// it.
		AdsHandler.PlayUnityVideoAd( ( result) => {
			PlayerPrefs.SetInt(GameManager.Instance.coins,PlayerPrefs.GetInt(GameManager.Instance.coins)+50);
		});
	}
}
