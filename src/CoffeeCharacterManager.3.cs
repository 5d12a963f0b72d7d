using DG.Tweening;
using System.Collections;
using UnityEngine;

/// <summary>
/// Serves customers one by one. Each gets a random character and order and a patience bar that
/// drains in 30 s, and leaves when it is empty.
/// </summary>
public class CoffeeCharacterManager : MonoBehaviour
{
	private string[] charName = new string[4] { "char1", "char2", "char3", "char4" };

	private string[] creamName = new string[3] { "ice-cream-1", "ice-cream-2", "ice-cream-3" };

	private string[] cupName = new string[3] { "cup-1", "cup-2", "cup-3" };

	private string[] fruitName = new string[2] { "cherry", "strawberry" };

	private string[] otherName = new string[2] { "nut", "sprinkel" };

	private string[] coffeeName = new string[2] { "cardamom-seed", "coffee-seed" };

	private int customerCounter;

	private int time;

	public string oCream;

	public string oFruit;

	public string oOther;

	public string oCoffee;

	public string oCup;

	public string oChar;

	public int indexCream;

	public int indexFruit;

	public int indexOther;

	public int indexCoffee;

	public int indexCup;

	private void Start()
	{
		charFeature();
		// Both start 1 s in. Because the methods are named by string, renaming resetValue or Timer
		// breaks them quietly.
		InvokeRepeating("resetValue", 1f, 0.5f);
		InvokeRepeating("Timer", 1f, 1f);
	}

	private void Update()
	{
		// The 20th call to charFeature reaches this, so the round ends on that customer's arrival.
		// The reset to 0 makes it run once.
		if (customerCounter >= 20)
		{
			GameObject.Find("ind1").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			GameObject.Find("ind2").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			GameObject.Find("ind3").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			GameObject.Find("ind4").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			GameObject.Find("ind5").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			GameObject.Find("ind6").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			GameObject.Find("D_bg").transform.position = new Vector2(0f, 0f);
			customerCounter = 0;
			// Only the invoke repeats stop. Tweens and coroutines carry on.
			CancelInvoke();
		}
	}

	public void charFeature()
	{
		int num = Random.Range(0, 4);
		oChar = charName[num];
		// The int overload of Random.Range is exclusive at the top: 0 or 1 here, and 0 to 2 for
		// the cup.
		indexCream = Random.Range(0, 2);
		indexFruit = Random.Range(0, 2);
		indexOther = Random.Range(0, 2);
		indexCoffee = Random.Range(0, 2);
		indexCup = Random.Range(0, 3);
		// Everything before the yield runs immediately, so the order exists before customerCounter
		// is raised.
		StartCoroutine(waitForIntrgaration(num));
		customerCounter++;
		GameObject.Find("customerText").GetComponent<tk2dTextMesh>().text = customerCounter + "/20";
		GameObject.Find("clientCount").GetComponent<tk2dTextMesh>().text = customerCounter + string.Empty;
	}

	/// <summary>
	/// Under the character, child 1 has the slots cream, fruit, other, coffee, cup, and child 2's
	/// first child is the patience bar.
	/// </summary>
	private IEnumerator waitForIntrgaration(int i)
	{
		GameObject.Find(charName[i]).transform.GetChild(1).transform.GetChild(0).GetComponent<tk2dSprite>().SetSprite(creamName[indexCream]);
		GameObject.Find(charName[i]).transform.GetChild(1).transform.GetChild(1).GetComponent<tk2dSprite>().SetSprite(fruitName[indexFruit]);
		GameObject.Find(charName[i]).transform.GetChild(1).transform.GetChild(2).GetComponent<tk2dSprite>().SetSprite(otherName[indexOther]);
		GameObject.Find(charName[i]).transform.GetChild(1).transform.GetChild(3).GetComponent<tk2dSprite>().SetSprite(coffeeName[indexCoffee]);
		GameObject.Find(charName[i]).transform.GetChild(1).transform.GetChild(4).GetComponent<tk2dSprite>().SetSprite(cupName[indexCup]);
		oCream = creamName[indexCream];
		oFruit = fruitName[indexFruit];
		oOther = otherName[indexOther];
		oCoffee = coffeeName[indexCoffee];
		oCup = cupName[indexCup];
		print("New Logical Disorder : " + oCream + " , " + oFruit + " , " + oOther + " , " + oCoffee + " , " + oCup);
		yield return new WaitForSeconds(1f);
		GameObject.Find(charName[i]).transform.DOLocalMove(new Vector2(1.088f, 2.03f), 0.5f).SetEase(Ease.Linear);
		// The patience left is this X scale, going linearly from 1 to 0 in 30 s, roughly 0.033
		// each second.
		GameObject.Find(charName[i]).transform.GetChild(2).GetChild(0).DOScaleX(0f, 30f).SetEase(Ease.Linear);
		GameObject.Find("customerText").GetComponent<tk2dTextMesh>().text = customerCounter + "/20";
	}

	private void earnCoin()
	{
		PlayerPrefs.SetInt(GameManager.Instance.coins, 100);
	}

	public void CharControll()
	{
		// iTween invokes charFeature on this object by name after the 2 s move, so the next
		// customer follows this one.
		iTween.MoveTo(GameObject.Find(oChar), iTween.Hash("x", 7, "time", 2, "oncomplete", "charFeature", "oncompletetarget", base.gameObject));
	}

	private void resetValue()
	{
		// Runs every 0.5 s. Any character at local x 5 or more is refilled to full in 0.1 s before
		// its next turn.
		if (GameObject.Find("char1").transform.localPosition.x >= 5f)
		{
			GameObject.Find("char1").transform.GetChild(2).GetChild(0).transform.DOScaleX(1f, 0.1f);
		}
		if (GameObject.Find("char2").transform.localPosition.x >= 5f)
		{
			GameObject.Find("char2").transform.GetChild(2).GetChild(0).transform.DOScaleX(1f, 0.1f);
		}
		if (GameObject.Find("char3").transform.localPosition.x >= 5f)
		{
			GameObject.Find("char3").transform.GetChild(2).GetChild(0).transform.DOScaleX(1f, 0.1f);
		}
		if (GameObject.Find("char4").transform.localPosition.x >= 5f)
		{
			GameObject.Find("char4").transform.GetChild(2).GetChild(0).transform.DOScaleX(1f, 0.1f);
		}
	}

	private void Timer()
	{
		time++;
		GameObject.Find("timerText").GetComponent<tk2dTextMesh>().text = time.ToString();
		GameObject.Find("timeCounter").GetComponent<tk2dTextMesh>().text = time.ToString();
		CheckTimer();
	}

	private void CheckTimer()
	{
		// A full bar reaches 0.3 after 21 s. From 0.3 up to 0.4 no face is set, so the earlier one
		// remains.
		if (GameObject.Find(oChar).transform.GetChild(2).GetChild(0).transform.localScale.x <= 0.3f)
		{
			if (oChar == "char1")
			{
				GameObject.Find(oChar).transform.GetComponent<tk2dSprite>().SetSprite("c.1.3");
			}
			if (oChar == "char2")
			{
				GameObject.Find(oChar).transform.GetComponent<tk2dSprite>().SetSprite("c.2.3");
			}
			if (oChar == "char3")
			{
				GameObject.Find(oChar).transform.GetComponent<tk2dSprite>().SetSprite("c.3.3");
			}
			if (oChar == "char4")
			{
				GameObject.Find(oChar).transform.GetComponent<tk2dSprite>().SetSprite("c.3.3");
			}
		}
		if (GameObject.Find(oChar).transform.GetChild(2).GetChild(0).transform.localScale.x > 0.4f)
		{
			if (oChar == "char1")
			{
				GameObject.Find(oChar).transform.GetComponent<tk2dSprite>().SetSprite("c.1.2");
			}
			if (oChar == "char2")
			{
				GameObject.Find(oChar).transform.GetComponent<tk2dSprite>().SetSprite("c.2.2");
			}
			if (oChar == "char3")
			{
				GameObject.Find(oChar).transform.GetComponent<tk2dSprite>().SetSprite("c.3.2");
			}
			if (oChar == "char4")
			{
				GameObject.Find(oChar).transform.GetComponent<tk2dSprite>().SetSprite("c.3.2");
			}
		}
		if (GameObject.Find(oChar).transform.GetChild(2).GetChild(0).transform.localScale.x <= 0f)
		{
			print("adsa");
			iTween.MoveTo(GameObject.Find(oChar), iTween.Hash("x", 6, "time", 2, "oncomplete", "charFeature", "oncompletetarget", base.gameObject));
		}
	}
}
