/*
 * Drives the customers of the scene: each customer is one of four scene objects, char1 to char4,
 * given a random order that is drawn in its bubble and stored in the public o fields. Start brings
 * the first customer, then resetValue runs every 0.5 s to refill bars of customers moved to the
 * right, and Timer runs every second to advance the clock and let CheckTimer change the waiting
 * customer's face or send them away once the bar is empty. Both exits, CharControll and an empty
 * bar, call charFeature when the move ends, which brings the next customer; after twenty the
 * invokes stop.
 */
using System.Collections;
using UnityEngine;
using DG.Tweening;

public class IcecreamCharacterManager : MonoBehaviour 
{
	/// <summary>
	/// Parallel name tables read through the index fields; the strings are sprite names that match
	/// those the IceCreamMaker handlers set.
	/// </summary>
	string[] charName = new string[]{"char1","char2","char3","char4"};
	string[] iceName = new string[]{"strawberry-scoop","vanilla-scoop","blueberry-scoop","chocolate-scoop"};
	string[] glassName = new string[]{"bowl-1", "bowl-2", "bowl-3-front", "bowl-4-front"};
	string[] fruitName = new string[]{"cherry","strawberry"};
	string[] dryFruitName = new string[]{"nut","penut"};
	string[] sprinkleBerryName = new string[]{"berry","sprinkel"};
	string[] vaforName = new string[]{"wafer-1","wafer-2"};

	/// <summary>
	/// The current order as sprite names, all set together in waitForIntrgaration.
	/// </summary>
	public string oIceCream,oFruit,oDryFruit,oSrpinkleBerry,oGlass,oVafor;
	public int indexIce,indexFruit,indexDryFruit,indexGlass,indexSprinkleBerry,indexVafor;
	/// <summary>
	/// Counts customers picked, not served.
	/// </summary>
	int customerCounter = 0;
	int time;
	string oChar;
	// Use this for initialization
	void Start () 
	{
		charFeature ();
		InvokeRepeating ("resetValue", 1, 0.5f); 
		InvokeRepeating ("Timer",1,1);
	}

	void Update()
	{
		// The counter rises as each customer is picked, so this runs as soon as the twentieth
		// appears; it moves D_bg to the origin and cancels resetValue and Timer, then repeats each
		// frame.
		if (customerCounter >= 20)
		{
			GameObject.Find("D_bg").transform.position = new Vector2(0,0);
			CancelInvoke();
		}
	}

	void charFeature()
	{
		// Int Random.Range excludes the upper bound: 0 to 3 for four items, 0 to 1 for two. The
		// same character can be picked twice in a row.
		int index = Random.Range (0, 4);
		oChar = charName [index];
		indexIce = Random.Range (0, 4);
		indexFruit = Random.Range (0, 2);
		indexDryFruit = Random.Range (0,2);
		indexGlass = Random.Range (0,4);
		indexSprinkleBerry = Random.Range (0,2);
		indexVafor = Random.Range (0,2);

		StartCoroutine(waitForIntrgaration(index));
		customerCounter++;
		GameObject.Find("customerText").GetComponent<tk2dTextMesh>().text = customerCounter + "/20";
		GameObject.Find("customer_text").GetComponent<tk2dTextMesh>().text = customerCounter+"";
	}

	IEnumerator waitForIntrgaration(int i)
	{
		// Child 1 holds the order bubble; its children 0 to 5 show fruit, dry fruit, sprinkle or
		// berry, wafer, ice and glass.
		GameObject.Find (charName[i]).transform.GetChild (1).transform.GetChild(0).GetComponent<tk2dSprite> ().SetSprite (fruitName[indexFruit]);
		GameObject.Find (charName[i]).transform.GetChild (1).transform.GetChild(1).GetComponent<tk2dSprite> ().SetSprite (dryFruitName[indexDryFruit]);
		GameObject.Find (charName[i]).transform.GetChild (1).transform.GetChild(2).GetComponent<tk2dSprite> ().SetSprite (sprinkleBerryName[indexSprinkleBerry]);
		GameObject.Find (charName[i]).transform.GetChild (1).transform.GetChild(4).GetComponent<tk2dSprite> ().SetSprite (iceName[indexIce]);
		GameObject.Find (charName[i]).transform.GetChild (1).transform.GetChild(3).GetComponent<tk2dSprite> ().SetSprite (vaforName[indexVafor]);
		GameObject.Find (charName[i]).transform.GetChild (1).transform.GetChild (5).GetComponent<tk2dSprite> ().SetSprite (glassName[indexGlass]);
		oIceCream = iceName [indexIce];
		oFruit = fruitName [indexFruit];
		oSrpinkleBerry = sprinkleBerryName [indexSprinkleBerry];
		oVafor = vaforName [indexVafor];
		oGlass = glassName [indexGlass];
		oDryFruit = dryFruitName [indexDryFruit];

		
		// After a second the customer moves in over 0.5 s and the bar, child 0 of child 2, shrinks
		// linearly to 0 over 30 s; from a scale of 1 it passes 0.4 after 18 s and 0.3 after 21 s.
		yield return new WaitForSeconds (1);
		GameObject.Find (charName [i]).transform.DOLocalMove (new Vector2(1.088f,2.03f),0.5f).SetEase(Ease.Linear);
		GameObject.Find (charName [i]).transform.GetChild(2).GetChild(0).transform.DOScaleX(0,30).SetEase(Ease.Linear);

		GameObject.Find("customerText").GetComponent<tk2dTextMesh>().text = customerCounter + "/20";

	}

	public void CharControll()
	{
		print (" lajkhckjan "+oChar);
		// The served customer's bar stops draining, so resetValue's refill stays.
		GameObject.Find (oChar).transform.GetChild (2).GetChild (0).DOKill ();
		// Moves the customer to x 7 over 2 s, then charFeature runs on this object for the next
		// customer.
		iTween.MoveTo (GameObject.Find (oChar), iTween.Hash ("x", 7, "time", 2, "oncomplete", "charFeature", "oncompletetarget", gameObject));

	}

	/// <summary>
	/// A character at local x 5 or more gets its bar scaled back to 1 within 0.1 s, ready for its
	/// next turn.
	/// </summary>
	void resetValue()
	{
		if (GameObject.Find ("char1").transform.localPosition.x >= 5) 
		{
			GameObject.Find ("char1").transform.GetChild (2).GetChild(0).transform.DOScaleX (1, 0.1f);
		}
		if (GameObject.Find ("char2").transform.localPosition.x >= 5) 
		{
			GameObject.Find ("char2").transform.GetChild (2).GetChild(0).transform.DOScaleX (1, 0.1f);
		}
		if (GameObject.Find ("char3").transform.localPosition.x >= 5) 
		{
			GameObject.Find ("char3").transform.GetChild (2).GetChild(0).transform.DOScaleX (1, 0.1f);
		}
		if (GameObject.Find ("char4").transform.localPosition.x >= 5) 
		{
			GameObject.Find  ("char4").transform.GetChild (2).GetChild(0).transform.DOScaleX (1, 0.1f);
		}
	}
	void Timer()
	{
		time++;
		GameObject.Find("timerText").GetComponent<tk2dTextMesh>().text = time.ToString();
		GameObject.Find("timer_text").GetComponent<tk2dTextMesh>().text = time.ToString();
		CheckTimer();

	}
	void CheckTimer()
	{
		// At 0.3 or less the c.N.3 face is shown, above 0.4 the c.N.2 face; between them, e.g.
		// 0.35, the last face set stays.
		if (GameObject.Find (oChar).transform.GetChild (2).GetChild (0).transform.localScale.x <= 0.3f) 
		{
			if(oChar == "char1")
			{
				GameObject.Find (oChar).transform.GetComponent<tk2dSprite> ().SetSprite ("c.1.3");
			}
			if(oChar == "char2")
			{
				GameObject.Find (oChar).transform.GetComponent<tk2dSprite> ().SetSprite ("c.2.3");
			}
			if(oChar == "char3")
			{
				GameObject.Find (oChar).transform.GetComponent<tk2dSprite> ().SetSprite ("c.3.3");
			}
			if(oChar == "char4")
			{
				GameObject.Find (oChar).transform.GetComponent<tk2dSprite> ().SetSprite ("c.4.3");
			}
		}
		if (GameObject.Find (oChar).transform.GetChild(2).GetChild(0).transform.localScale.x > 0.4f) 
		{
			if(oChar == "char1")
			{
				GameObject.Find (oChar).transform.GetComponent<tk2dSprite> ().SetSprite ("c.1.2");
			}
			if(oChar == "char2")
			{
				GameObject.Find (oChar).transform.GetComponent<tk2dSprite> ().SetSprite ("c.2.2");
			}
			if(oChar == "char3")
			{
				GameObject.Find (oChar).transform.GetComponent<tk2dSprite> ().SetSprite ("c.3.2");
			}
			if(oChar == "char4")
			{
				GameObject.Find (oChar).transform.GetComponent<tk2dSprite> ().SetSprite ("c.4.2");
			}
		}
		// An empty bar sends the unserved customer to x 6 and calls charFeature when that move
		// ends.
		if (GameObject.Find (oChar).transform.GetChild (2).GetChild (0).transform.localScale.x <= 0) 
		{
			print ("adsa");
			iTween.MoveTo (GameObject.Find (oChar), iTween.Hash ("x", 6, "time", 2, "oncomplete", "charFeature", "oncompletetarget", gameObject));
		}
	}

}
