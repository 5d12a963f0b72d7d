/*
 * Runs one coffee-making scene in Unity: seed buttons choose a brew, the machine button plays a
 * brewing sequence, and cup, cream and topping handlers change the tk2d sprites on the cup. Each
 * handler finds its scene objects by name on every call. GameManager.Instance holds the shared
 * state: particleFlag names the chosen brew, coffeeHeart counts heart icons hidden so far, and
 * coins is the PlayerPrefs key for the coin balance. A one-second repeating tick enables or
 * disables the seed, machine and cream colliders from the cup's position and the brew sprite's
 * scale. Update ends the round once coffeeHeart reaches six, and the remaining handlers reload or
 * switch scenes, open store pages and grant coins.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;

public class CoffeeMaker : MonoBehaviour
{
  private static AdsHandler.Callback<bool> cb;
	/// <summary>
	/// Each flag is set to false by heart() when it hides the matching heart icon.
	/// </summary>
	private bool f1 = true, f2 = true, f3 = true, f4 = true, f5 = true;
	void Start ()
	{
		// Unity calls CoffeeMachineBtn by name, first 1 s after Start and then every 1 s, until
		// Update's CancelInvoke stops it.
		InvokeRepeating("CoffeeMachineBtn", 1f, 1f);
		// Clearing the flag means a machine press before any seed press matches neither brew
		// branch in waitForGreenParticle.
		GameManager.Instance.particleFlag = string.Empty;
        // PlayerPrefs.GetInt returns 0 when the coins key has never been written, so a new player
        // sees 0.
        GameObject.Find("coinText").GetComponent<tk2dTextMesh>().text = PlayerPrefs.GetInt(GameManager.Instance.coins).ToString();
	}

	// Update is called once per frame
	void Update ()
	{
        // The round ends when the counter reaches 6. Setting timeScale to 0 pauses scaled-time
        // waits and tweens, and D_bg is moved to the world origin. The counter is reset to 0 so
        // this branch runs once. CancelInvoke stops the collider tick.
        if (GameManager.Instance.coffeeHeart >= 6)
        {
			Time.timeScale = 0;
			GameObject.Find("D_bg").transform.position = new Vector2(0f, 0f);
			GameManager.Instance.coffeeHeart = 0;		
            CancelInvoke();

        }
		// GetKeyDown is true only in the first frame of a press, so a held key goes back one scene;
		// the previous build index must be a valid scene.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel(Application.loadedLevel-1);
		}
	}//update ends
	/// <summary>
	/// Nut and Sprinkle both write to the single "nut" sprite, so the later choice replaces the
	/// earlier one. Both also hide ind5 and show ind6, moving the step indicator on from the
	/// machine step.
	/// </summary>
	void Nut()
	{
		print("calling 'Nut' function");		
		// The click clip is only started when it is idle, so fast repeated taps do not restart it
		// from the beginning.
		if(!GameObject.Find("s_click").GetComponent<AudioSource>().isPlaying)
		{
			GameObject.Find("s_click").GetComponent<AudioSource>().Play();
		}
		GameObject.Find("ind5").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		GameObject.Find("ind6").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		GameObject.Find("nut").GetComponent<tk2dSprite>().SetSprite("nut");
		GameObject.Find("nut").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		// Shakes the cup for 0.2 s with strength 0.1 and 3 vibrations, without snapping, as
		// feedback for the choice.
		GameObject.Find("demoCup").transform.DOShakePosition(0.2f, 0.1f, 3, 90, false);
	}//nut ends

	void Sprinkle()
	{
		GameObject.Find("ind5").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		GameObject.Find("ind6").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		if(!GameObject.Find("s_click").GetComponent<AudioSource>().isPlaying)
		{
			GameObject.Find("s_click").GetComponent<AudioSource>().Play();
		}
		print("calling 'Sprinkle' function");
		GameObject.Find("nut").GetComponent<tk2dSprite>().SetSprite("sprinkel");
		GameObject.Find("nut").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		GameObject.Find("demoCup").transform.DOShakePosition(0.2f, 0.1f, 3, 90, false);
	}//sprinkle

	/// <summary>
	/// Cherry and Strawberry share the "cherry-0" sprite, so only the last fruit picked is shown.
	/// Setting alpha to 1 makes it visible.
	/// </summary>
	void Cherry()
	{
		GameObject.Find("ind5").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		GameObject.Find("ind6").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		if(!GameObject.Find("s_click").GetComponent<AudioSource>().isPlaying)
		{
			GameObject.Find("s_click").GetComponent<AudioSource>().Play();
		}
		print("calling 'Cherry' function");
		GameObject.Find("cherry-0").GetComponent<tk2dSprite>().SetSprite("cherry");
		GameObject.Find("cherry-0").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		GameObject.Find("demoCup").transform.DOShakePosition(0.2f, 0.1f, 3, 90, false);
	}//Cherry

	void Strawberry()
	{
		GameObject.Find("ind5").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		GameObject.Find("ind6").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		if(!GameObject.Find("s_click").GetComponent<AudioSource>().isPlaying)
		{
			GameObject.Find("s_click").GetComponent<AudioSource>().Play();
		}
		print("calling 'Strawberry' function");
		GameObject.Find("cherry-0").GetComponent<tk2dSprite>().SetSprite("strawberry");
		GameObject.Find("cherry-0").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		GameObject.Find("demoCup").transform.DOShakePosition(0.2f, 0.1f, 3, 90, false);
	}//Strawberry

	/// <summary>
	/// The three cup methods only swap demoCup's sprite frame. They do not touch the step
	/// indicators.
	/// </summary>
	void Cup1()
	{
		if(!GameObject.Find("s_click").GetComponent<AudioSource>().isPlaying)
		{
			GameObject.Find("s_click").GetComponent<AudioSource>().Play();
		}
		print("calling 'Cup1' function");
		GameObject.Find("demoCup").transform.DOShakePosition(0.2f, 0.1f, 3, 90, false);
		GameObject.Find("demoCup").GetComponent<tk2dSprite>().SetSprite("cup-1");
	}//cup1 
	void Cup2()
	{
		if(!GameObject.Find("s_click").GetComponent<AudioSource>().isPlaying)
		{
			GameObject.Find("s_click").GetComponent<AudioSource>().Play();
		}
		print("calling 'Cup2' function");
		GameObject.Find("demoCup").transform.DOShakePosition(0.2f, 0.1f, 3, 90, false);
		GameObject.Find("demoCup").GetComponent<tk2dSprite>().SetSprite("cup-2");
	}//cup2

	void Cup3()
	{
		if(!GameObject.Find("s_click").GetComponent<AudioSource>().isPlaying)
		{
			GameObject.Find("s_click").GetComponent<AudioSource>().Play();
		}
		print("calling 'Cup3' function");
		GameObject.Find("demoCup").transform.DOShakePosition(0.2f, 0.1f, 3, 90, false);
		GameObject.Find("demoCup").GetComponent<tk2dSprite>().SetSprite("cup-3");
	}//cup3

	/// <summary>
	/// Cream1, Cream2 and Cream3 all write to one "cream" sprite, making it opaque and setting
	/// frames ice-cream-3, ice-cream-2 and ice-cream-1 in that order.
	/// </summary>
	void Cream1()
	{
		
		if(!GameObject.Find("s_click").GetComponent<AudioSource>().isPlaying)
		{
			GameObject.Find("s_click").GetComponent<AudioSource>().Play();
		}
		print("calling 'Cream1' function");
		GameObject.Find("cream").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		GameObject.Find("demoCup").transform.DOShakePosition(0.2f, 0.1f, 3, 90, false);
		GameObject.Find("cream").GetComponent<tk2dSprite>().SetSprite("ice-cream-3");
	}//cream1

	void Cream2()
	{
		if(!GameObject.Find("s_click").GetComponent<AudioSource>().isPlaying)
		{
			GameObject.Find("s_click").GetComponent<AudioSource>().Play();
		}
		print("calling 'Cream2' function");
		GameObject.Find("cream").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		GameObject.Find("demoCup").transform.DOShakePosition(0.2f, 0.1f, 3, 90, false);
		GameObject.Find("cream").GetComponent<tk2dSprite>().SetSprite("ice-cream-2");
	}//cream2

	void Cream3()
	{
		if(!GameObject.Find("s_click").GetComponent<AudioSource>().isPlaying)
		{
			GameObject.Find("s_click").GetComponent<AudioSource>().Play();
		}
		print("calling 'Cream3' function");
		GameObject.Find("cream").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		GameObject.Find("demoCup").transform.DOShakePosition(0.2f, 0.1f, 3, 90, false);
		GameObject.Find("cream").GetComponent<tk2dSprite>().SetSprite("ice-cream-1");
	}//cream3

	/// <summary>
	/// Starts the seed jump, then records "green" so the next machine press plays the green brew.
	/// Showing ind3 and hiding ind4 points the player at the machine.
	/// </summary>
	void CardmomSeedBtn()
	{		
		if(!GameObject.Find("s_bean").GetComponent<AudioSource>().isPlaying)
		{
			GameObject.Find("s_bean").GetComponent<AudioSource>().Play();
		}

		StartCoroutine(waitToInstantiate());
		GameManager.Instance.particleFlag="green";
		print("calling 'CardmomSeedBtn' function");
		GameObject.Find("ind3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		GameObject.Find("ind4").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
	}
	/// <summary>
	/// Clones the seed at its own position and jumps the clone to (-3, 1.5) with height 2.1 and one
	/// hop over 0.5 s, at half scale. The 0.512 s wait lets the 0.5 s jump finish before the clone
	/// is destroyed and the machine sprite switches to on.
	/// </summary>
	IEnumerator waitToInstantiate()
	{
                GameObject go = (GameObject) Instantiate(GameObject.Find("cardmomSeed"), GameObject.Find("cardmomSeed").transform.position,Quaternion.identity);
				go.transform.DOJump(new Vector2(-3f, 1.5f), 2.1f, 1, 0.5f, false).SetEase(Ease.Linear);  
        go.transform.localScale = new Vector2(0.5f, 0.5f);
        yield return new WaitForSeconds(0.512f);
        Destroy(go);
        GameObject.Find("machineBtn").GetComponent<tk2dSprite>().SetSprite("coffee-mechine-on");
	}
	/// <summary>
	/// Same flow as CardmomSeedBtn, but it sets the flag to "black" and animates the coffee seed.
	/// </summary>
	void CoffeeSeedBtn()
	{
		if(!GameObject.Find("s_bean").GetComponent<AudioSource>().isPlaying)
		{
			GameObject.Find("s_bean").GetComponent<AudioSource>().Play();
		}
		print("calling 'CoffeeSeedBtn' function");		
		GameManager.Instance.particleFlag = "black";
		StartCoroutine(waitToInstantiateCoffee());		
		GameObject.Find("ind3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		GameObject.Find("ind4").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
	}
	IEnumerator waitToInstantiateCoffee()
	{
        GameObject go = (GameObject) Instantiate(GameObject.Find("coffeSeed"), GameObject.Find("coffeSeed").transform.position, Quaternion.identity);
        go.transform.DOJump(new Vector2(-3f, 1.5f), 2.1f, 1, 0.5f, false).SetEase(Ease.Linear);  
        go.transform.localScale = new Vector2(0.5f, 0.5f);        
		yield return new WaitForSeconds(0.512f);
		Destroy(go);
		GameObject.Find("machineBtn").GetComponent<tk2dSprite>().SetSprite("coffee-mechine-on");
	}//waitToInstantiateCoffee
	/// <summary>
	/// Hides ind3, shows ind5 and makes coff opaque before the brew sequence starts. The brew
	/// branch is picked later, from particleFlag as it stands when the coroutine checks it.
	/// </summary>
	void MachineBtn()
	{
		GameObject.Find("ind3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		GameObject.Find("ind5").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		print("calling 'MachineBtn' function");
		GameObject.Find("coff").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		
		GameObject.Find("machineBtn").GetComponent<tk2dSprite>().SetSprite("coffee-mechine-off");
		StartCoroutine(waitForGreenParticle());
	}
	/// <summary>
	/// Each branch runs the same timeline, measured from the press. At 0.2 s the particles start.
	/// At 1.2 s coff begins scaling to 1 over 2.5 s. At 3.5 s the particles stop, 0.2 s before the
	/// scale tween ends at 3.7 s. At 4.0 s the cup moves and scales into place. At 6.0 s CoffeeDrag
	/// is added to demoCup.
	/// </summary>
	IEnumerator waitForGreenParticle()
	{
		if(GameManager.Instance.particleFlag == "black")
		{
			if(!GameObject.Find("s_machine").GetComponent<AudioSource>().isPlaying)
			{
				GameObject.Find("s_machine").GetComponent<AudioSource>().Play();
			}
			GameObject.Find("coff").GetComponent<tk2dSprite>().SetSprite("coffee-in-cup");
			yield return new WaitForSeconds(0.2f);
			GameObject.Find("coffee").GetComponent<ParticleSystem>().Play();
			yield return new WaitForSeconds(1f);
			// Once coff's x scale is above 0, the next EnableDisableBowl tick enables the bowl and
			// cream colliders.
			GameObject.Find("coff").transform.DOScale(new Vector2(1f,1f),2.5f).SetEase(Ease.Linear);  
			yield return new WaitForSeconds(2.3f);
			GameObject.Find("coffee").GetComponent<ParticleSystem>().Stop();
			yield return new WaitForSeconds(0.5f);
			GameObject.Find("demoCup").transform.DOLocalMove(new Vector2(0.1728f, 0.3928f), 1f, false);
			GameObject.Find("demoCup").transform.DOScale(new Vector2(1f, 1f), 0.5f).SetEase(Ease.Linear);  

            yield return new WaitForSeconds(2f);
			GameObject.Find("demoCup").AddComponent<CoffeeDrag>();
		}
		if(GameManager.Instance.particleFlag == "green")
		{
			GameObject.Find("coff").GetComponent<tk2dSprite>().SetSprite("green-coffee-in-cup");
			if(!GameObject.Find("s_machine").GetComponent<AudioSource>().isPlaying)
			{
				GameObject.Find("s_machine").GetComponent<AudioSource>().Play();
			}
			yield return new WaitForSeconds(0.2f);
			GameObject.Find("greenTea").GetComponent<ParticleSystem>().Play();
			yield return new WaitForSeconds(1f);
			GameObject.Find("coff").transform.DOScale(new Vector2(1f,1f),2.5f).SetEase(Ease.Linear);  
			yield return new WaitForSeconds(2.3f);
			GameObject.Find("greenTea").GetComponent<ParticleSystem>().Stop();
			yield return new WaitForSeconds(0.5f);
			GameObject.Find("demoCup").transform.DOLocalMove(new Vector2(0.1728f, 0.3928f), 1f, false);
			GameObject.Find("demoCup").transform.DOScale(new Vector2(1f, 1f), 0.5f).SetEase(Ease.Linear);  

            yield return new WaitForSeconds(2f);
			GameObject.Find("demoCup").AddComponent<CoffeeDrag>();
		}
	}//waitForGreenParticle
	void ServingTray()
	{
	}//ServingTray
	/// <summary>
	/// Hiding the coin and disabling its collider means it can be collected once per scene load.
	/// The stored balance rises by 100, for example 250 becomes 350, and coinText is refreshed
	/// right away.
	/// </summary>
	void coinManager()
	{
		print("what a luck");
		GameObject.Find("s_coin").GetComponent<AudioSource>().Play();
		GameObject.Find("coin").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);
		GameObject.Find("coin").GetComponent<BoxCollider>().enabled=false;
		PlayerPrefs.SetInt(GameManager.Instance.coins, PlayerPrefs.GetInt(GameManager.Instance.coins)+100);
        GameObject.Find("coinText").GetComponent<tk2dTextMesh>().text = PlayerPrefs.GetInt(GameManager.Instance.coins)+ "";
	}//coinManager
	/// <summary>
	/// The coroutine belongs to this behaviour, so the delayed add stops if this object is disabled
	/// or destroyed first.
	/// </summary>
	public void attachDrag()
	{
		StartCoroutine(waitforDrag());
	}
	/// <summary>
	/// The 0.5 s delay comes before CoffeeDrag is added to demoCup.
	/// </summary>
	IEnumerator waitforDrag()
	{
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("demoCup").AddComponent<CoffeeDrag>();
	}
	/// <summary>
	/// Time.timeScale is global and survives scene loads, so it is set back to 1 before leaving the
	/// frozen end-of-round state. LoadScene takes effect at the next frame, so the ad call after it
	/// still runs.
	/// </summary>
	void restart()
	{
		Time.timeScale = 1;
		SceneManager.LoadScene("coffee");
		AdsHandler.Instance.ShowChartbost();
	}//restart
	void more()
	{
		// Opens an external store page. The current scene keeps running.
		Application.OpenURL("https://play.google.com/store/apps/dev?id=1234567890123456789");
        
	}//more
	void home()
	{
		Time.timeScale = 1;
        SceneManager.LoadScene("mainmenu");
		AdsHandler.Instance.ShowChartbost();
	}//home
	/// <summary>
	/// Same reset-and-load pattern as restart, but it goes to the selection scene and calls the
	/// other ad method.
	/// </summary>
	void menu()
	{
		Time.timeScale=1;
        SceneManager.LoadScene("selection");
        AdsHandler.Instance.ShowUnityAd();
	}//menu
		void rate()
	{
		print("restrat" + Application.bundleIdentifier);
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.cafe.game");
	}//rate
	/// <summary>
	/// The callback adds 50 to the stored balance when the ad handler invokes it. coinText is not
	/// updated here; coinCounter shows the new balance on the next CoffeeMachineBtn tick, within
	/// about 1 s.
	/// </summary>
	void earnCoin()//earn
	{
		print("earning");
				AdsHandler.PlayUnityVideoAd(delegate(bool result) 
        {
            					PlayerPrefs.SetInt(GameManager.Instance.coins, PlayerPrefs.GetInt(GameManager.Instance.coins)+50);
        }); // end of playunityvideo deleget callback 
	}
    /// <summary>
    /// Values 0 to 4 each hide heart1 to heart5, strip CoffeeDrag from the object named by ObjeName
    /// and put it back at oldPos. For example, 2 hides heart3. For 5 or more no branch runs, but
    /// the coroutine below still increments the counter.
    /// </summary>
    public void heart()
    {
        if (GameManager.Instance.coffeeHeart == 0)
        {
            Destroy(GameObject.Find(GameManager.Instance.ObjeName).GetComponent<CoffeeDrag>());
            GameObject.Find(GameManager.Instance.ObjeName).transform.position = GameManager.Instance.oldPos;			
				GameObject.Find("heart1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
				f1 =false;
        }
        else if (GameManager.Instance.coffeeHeart == 1)
        {
            Destroy(GameObject.Find(GameManager.Instance.ObjeName).GetComponent<CoffeeDrag>());
            GameObject.Find(GameManager.Instance.ObjeName).transform.position = GameManager.Instance.oldPos;
            GameObject.Find("heart2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			f2=false;
        }
        else if (GameManager.Instance.coffeeHeart == 2)
        {
            Destroy(GameObject.Find(GameManager.Instance.ObjeName).GetComponent<CoffeeDrag>());
            GameObject.Find(GameManager.Instance.ObjeName).transform.position = GameManager.Instance.oldPos;
            GameObject.Find("heart3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			f3=false;
        }
        else if (GameManager.Instance.coffeeHeart == 3)
        {
            Destroy(GameObject.Find(GameManager.Instance.ObjeName).GetComponent<CoffeeDrag>());
            GameObject.Find(GameManager.Instance.ObjeName).transform.position = GameManager.Instance.oldPos;
            GameObject.Find("heart4").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			f4=false;
        }
        else if (GameManager.Instance.coffeeHeart == 4)
        {
            Destroy(GameObject.Find(GameManager.Instance.ObjeName).GetComponent<CoffeeDrag>());
            GameObject.Find(GameManager.Instance.ObjeName).transform.position = GameManager.Instance.oldPos;
            GameObject.Find("heart5").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			f5=false;
        }
        StartCoroutine(waitforAttachDrag());
    }
    /// <summary>
    /// The 0.1 s wait lets the Destroy above take effect before FastFoodDrag is added. The counter
    /// rises only after that wait, unlike heartCount, which increments at once.
    /// </summary>
    IEnumerator waitforAttachDrag()
    {
        yield return new WaitForSeconds(0.1f);
        GameObject.Find(GameManager.Instance.ObjeName).AddComponent<FastFoodDrag>();
        GameManager.Instance.coffeeHeart++;
    }

    public void EnableCollider()
    {
    }
    /// <summary>
    /// Seeds and creams turned off here can be turned back on by the next CoffeeMachineBtn tick,
    /// while its position and scale checks pass.
    /// </summary>
    public void disableCollider()
    {
		GameObject.Find("nut").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("sprinkle").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("cherry").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("strawberry").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("cream1").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("cream2").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("cream3").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("coffeSeed").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("cardmomSeed").GetComponent<BoxCollider>().enabled = false;
    }
	/// <summary>
	/// Refreshes coinCounter from PlayerPrefs on every tick, so coin changes made elsewhere show
	/// within about a second.
	/// </summary>
	void CoffeeMachineBtn()
	{
		GameObject.Find("coinCounter").GetComponent<tk2dTextMesh>().text = PlayerPrefs.GetInt(GameManager.Instance.coins).ToString();
		// The machine and both seeds accept clicks only while demoCup sits at local x below -3.
		if(GameObject.Find("demoCup").transform.localPosition.x < -3f)
		{
			GameObject.Find("machineBtn").GetComponent<BoxCollider>().enabled = true;
			GameObject.Find("coffeSeed").GetComponent<BoxCollider>().enabled = true;
			GameObject.Find("cardmomSeed").GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			GameObject.Find("machineBtn").GetComponent<BoxCollider>().enabled = false;
			GameObject.Find("coffeSeed").GetComponent<BoxCollider>().enabled = false;
			GameObject.Find("cardmomSeed").GetComponent<BoxCollider>().enabled = false;
		}
		EnableDisableBowl();
	}
	/// <summary>
	/// The cream colliders are set inside the loop, once per child. If Bowl has no children,
	/// neither the bowl children nor the creams are changed.
	/// </summary>
	void EnableDisableBowl()
	{
		for(int i=0;i<GameObject.Find("Bowl").transform.childCount;i++)
		{
			if(GameObject.Find("coff").transform.localScale.x > 0f)
			{				
				GameObject.Find("Bowl").transform.GetChild(i).GetComponent<BoxCollider>().enabled=true;
				GameObject.Find("cream1").GetComponent<BoxCollider>().enabled = true;
				GameObject.Find("cream2").GetComponent<BoxCollider>().enabled = true;
				GameObject.Find("cream3").GetComponent<BoxCollider>().enabled = true;
			}
			else
			{				
				GameObject.Find("Bowl").transform.GetChild(i).GetComponent<BoxCollider>().enabled=false;
				GameObject.Find("cream1").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("cream2").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("cream3").GetComponent<BoxCollider>().enabled = false;
			}
			
		}
	}//method to enable and disable the Ice cream on Bowl
    /// <summary>
    /// Reads the counter before incrementing it, so a value of 0 hides no heart and 5 hides the last.
    /// </summary>
    public void heartCount()
    {
        if (GameManager.Instance.coffeeHeart == 1)
        {
            GameObject.Find("heart1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        }
        if (GameManager.Instance.coffeeHeart == 2)
        {
            GameObject.Find("heart2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        }
        if (GameManager.Instance.coffeeHeart == 3)
        {
            GameObject.Find("heart3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        }
        if (GameManager.Instance.coffeeHeart == 4)
        {
            GameObject.Find("heart4").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        }
        if (GameManager.Instance.coffeeHeart == 5)
        {
            GameObject.Find("heart5").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        }
        
        // If this increment reaches 6, Update freezes time on the next frame, and attachdrag's
        // scaled 1 s wait then does not finish while timeScale stays 0.
        GameManager.Instance.coffeeHeart++;
        print(GameManager.Instance.coffeeHeart + "heart");
        StartCoroutine(attachdrag());
    }
    /// <summary>
    /// The 1 s wait comes before CoffeeDrag is re-added, so the cup cannot be dragged during that
    /// second.
    /// </summary>
    IEnumerator attachdrag()
    {
        yield return new WaitForSeconds(1f);
        GameObject.Find("demoCup").AddComponent<CoffeeDrag>();
    }

    /// <summary>
    /// Nested generic delegate type. The static cb field uses AdsHandler's own Callback type, not
    /// this one.
    /// </summary>
    public delegate void Callback<T>(T value);
}//ends
/// <summary>
/// An empty MonoBehaviour; its Start and Update do nothing.
/// </summary>
public class NewBehaviourScript:MonoBehaviour
{


    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

    }
}
