/*
 * Runs the customer queue of a fast-food round. Each customer is a random character with a random
 * burger or hot dog and drink order, whose sprites are set before it slides in while a patience
 * bar starts shrinking. A timer ticking every second swaps the character's face by the bar's width
 * and sends the character off when the bar runs out. Leaving, whether from CharControll or from
 * the timer, chains into the next customer. oChar, oDrink and oburger hold the current order, and
 * after 20 customers D_bg is moved into view and the timer stops.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;

public class FastFoodCharacterManager : MonoBehaviour {
	public int customerCounter;
	int time;
	private string[] charName = { "char1", "char2", "char3", "char4"};
	private string[] drinkName = { "cola-drink", "orange-drink"};
	private string[] burgerName = { "burgure-1","burgure-2","hot-dog-order-1","hot-dog-order-2" };
	int indexDrink;
	int indexBurger;

	public string oDrink;
	public string oburger;

	public string oChar;

	// Use this for initialization
	void Start () {
		cutomerFeature ();
		InvokeRepeating ("CheckTimer", 1f, 1f);
	}
	
	// Update is called once per frame
	void Update () {
		// Resetting the counter to 0 makes this check fire only once per round.
		if (customerCounter == 20) {
			GameObject.Find ("D_bg").transform.position = new Vector2 (0, 0);
			customerCounter = 0;
			CancelInvoke ();
		}
	}
	private void cutomerFeature(){
		FindObjectOfType<FastFoodMaker> ().setValuesForOrder ();
		// Integer Random.Range excludes its upper bound, so this yields 0 to 3, one per charName
		// entry.
		int index=Random.Range (0, 4);
		indexDrink =  Random.Range (0, 2);
		oChar = charName [index];
		StartCoroutine (waitForIntrgaration(index));
		customerCounter++;
		// For example, the third customer shows "3/20".
		GameObject.Find ("customerText").GetComponent<tk2dTextMesh>().text=(customerCounter + "/20");
		GameObject.Find ("clientCount").GetComponent<tk2dTextMesh> ().text = (customerCounter+string.Empty);

	}
	IEnumerator waitForIntrgaration(int i ){



		// Odd counts pick hot-dog entries 2 or 3 and even counts pick burgure entries 0 or 1, so
		// customer 1 orders a hot dog and customer 2 a burger.
		if (customerCounter % 2 != 0) {
			indexBurger = Random.Range (2, 4);
			GameObject.Find (charName [i]).transform.GetChild (1).transform.GetChild (0).GetComponent<tk2dSprite>().SetSprite(burgerName[indexBurger]);
			GameObject.Find (charName [i]).transform.GetChild (1).transform.GetChild (1).GetComponent<tk2dSprite>().SetSprite(drinkName[indexDrink]);
			oDrink = drinkName [indexDrink];
			oburger = burgerName [indexBurger]; 
		} else if (customerCounter % 2 == 0) {
			indexBurger = Random.Range (0, 2);
			GameObject.Find (charName [i]).transform.GetChild (1).transform.GetChild (0).GetComponent<tk2dSprite>().SetSprite(burgerName[indexBurger]);
			GameObject.Find (charName [i]).transform.GetChild (1).transform.GetChild (1).GetComponent<tk2dSprite>().SetSprite(drinkName[indexDrink]);
			oDrink = drinkName [indexDrink];
			oburger = burgerName [indexBurger]; 
		}
		print ("reching ");
		// The bar's last tween stops and the bar is refilled as the customer is chosen, so
		// CheckTimer does not see it empty while the customer waits to come in.
		GameObject.Find(charName[i]).transform.GetChild (2).transform.GetChild (0).DOKill ();
		GameObject.Find(charName[i]).transform.GetChild (2).transform.GetChild (0).transform.localScale = new Vector2(1,1);

		// The order sprites are recoloured and the character moves in only after this one-second
		// pause.
		yield return new WaitForSeconds (1f);
		GameObject.Find (charName [i]).transform.GetChild (1).transform.GetChild (0).GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		GameObject.Find (charName [i]).transform.GetChild (1).transform.GetChild (1).GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		GameObject.Find (charName [i]).transform.DOLocalMoveX (1.088f, 0.5f, false).SetEase(Ease.Linear);
		// The bar shrinks from 1 to 0 over 30 seconds, so it reaches 0.3 after about 21 seconds.
		GameObject.Find (charName [i]).transform.GetChild (2).GetChild (0).DOScaleX (0, 30f).SetEase(Ease.Linear);

		GameObject.Find ("customerText").GetComponent<tk2dTextMesh>().text=(customerCounter + "/20");
	}
	public void CharControll(){
		// Moves the current character to x 7 over two seconds, then calls cutomerFeature on this
		// object to bring in the next customer.
		iTween.MoveTo (GameObject.Find(oChar), iTween.Hash ("x", 7, "time", 2, "oncomplete", "cutomerFeature", "oncompletetarget", gameObject));
	}
	void CheckTimer(){
		// Between 0.3 and 0.4 neither branch runs, so the character keeps whichever face it last
		// had.
		if (GameObject.Find (oChar).transform.GetChild (2).GetChild (0).transform.localScale.x <= 0.3f) {
			if (oChar == "char1") {
				GameObject.Find (oChar).transform.GetComponent<tk2dSprite>().SetSprite ( "c.1.3");
			}
			if (oChar=="char2"){
				GameObject.Find (oChar).transform.GetComponent<tk2dSprite>().SetSprite ("c.2.3") ;
			}
			if (oChar=="char3"){
				GameObject.Find (oChar).transform.GetComponent<tk2dSprite>().SetSprite ( "c.3.3");
			}
			if (oChar=="char4"){
				GameObject.Find (oChar).transform.GetComponent<tk2dSprite>().SetSprite ( "c.4.3");
			}

		}
		if (GameObject.Find (oChar).transform.GetChild (2).GetChild (0).transform.localScale.x >0.4f) {
			if (oChar == "char1") {
				GameObject.Find (oChar).transform.GetComponent<tk2dSprite>().SetSprite ("c.1.2");
			}
			if (oChar=="char2"){
				GameObject.Find (oChar).transform.GetComponent<tk2dSprite>().SetSprite ("c.2.2") ;
			}
			if (oChar=="char3"){
				GameObject.Find (oChar).transform.GetComponent<tk2dSprite>().SetSprite ("c.3.2") ;
			}
			if (oChar=="char4"){
				GameObject.Find (oChar).transform.GetComponent<tk2dSprite>().SetSprite ("c.4.2") ;
			}
		}
		// An empty bar sends the customer away the same way CharControll does.
		if (GameObject.Find (oChar).transform.GetChild (2).GetChild (0).transform.localScale.x <= 0) {
			print ("adsa");
			iTween.MoveTo (GameObject.Find(oChar), iTween.Hash ("x", 7, "time", 2, "oncomplete", "cutomerFeature", "oncompletetarget", gameObject));
		}
	}
}
