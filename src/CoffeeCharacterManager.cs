/*
 * Runs the customer loop of a coffee-order scene. Each charFeature call picks one of four
 * characters and a random set of five ingredients, and shows them on that character's order slots.
 * It keeps the chosen sprite names in the o-fields, slides the character in and starts a bar
 * draining. Repeating calls refill the bars of characters that have moved off, and each second
 * they count time, swap the current character's sprite as its bar drains and send the character
 * away when it empties. CharControll ends a served order. At twenty customers, Update hides the
 * indicators and stops the repeating calls.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class CoffeeCharacterManager : MonoBehaviour {
	
	/// <summary>
	/// Orders created so far: charFeature adds one per order, and Update sets it back to 0 at 20.
	/// </summary>
	int customerCounter=0;
	/// <summary>
	/// Seconds counted by Timer, which runs once per second.
	/// </summary>
	int time = 0;
	/// <summary>
	/// Each entry is the name of a scene object; the index charFeature picks also sets oChar, which
	/// later lookups pass to GameObject.Find.
	/// </summary>
	private string[] charName = {"char1","char2","char3","char4"};
	/// <summary>
	/// These sprite-name arrays must match the Random.Range upper bounds in charFeature, or an
	/// index can fall outside them.
	/// </summary>
	private string[] creamName = {"ice-cream-1", "ice-cream-2", "ice-cream-3"}; 
	private string[] cupName = {"cup-1", "cup-2", "cup-3"}; 
	private string[] fruitName = {"cherry", "strawberry"}; 
	private string[] otherName= {"nut","sprinkel"};
	private string[] coffeeName = {"cardamom-seed","coffee-seed"};

	
	/// <summary>
	/// For Order
	/// </summary>
	public string oCream; 
	public string oFruit;
	public string oOther;
	public string oCoffee;      
	public string oCup;
	public string oChar; 
	
	
	/// <summary>
	/// Set by charFeature before the coroutine starts; waitForIntrgaration reads them to choose
	/// sprites.
	/// </summary>
	public int indexCream;          
	public int indexFruit;          
	public int indexOther;          
	public int indexCoffee;         
	public int indexCup;            

	void Start () {
		charFeature();
		// Both start after one second, by which time charFeature has already set oChar, which
		// CheckTimer reads.
		InvokeRepeating("resetValue",1,0.5f);
		InvokeRepeating("Timer",1,1);
		
	}   
	
	void Update () { 
		if(customerCounter>=20){
			GameObject.Find("ind1").transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
			GameObject.Find("ind2").transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
			GameObject.Find("ind3").transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
			GameObject.Find("ind4").transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
			GameObject.Find("ind5").transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
			GameObject.Find("ind6").transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
			GameObject.Find("D_bg").transform.position = new Vector2(0,0);
			customerCounter = 0;
			// With no arguments this cancels every pending Invoke on this component, so Timer and
			// resetValue stop.
			CancelInvoke();
		}
	}
	
	public void charFeature(){
		// Gives 0 to 3, one index per character name.
		int random = UnityEngine.Random.Range(0,4);
		
		oChar = charName[random];
		
		// Integer Random.Range excludes its upper bound, so the cream and the cup give 0 to 2 and
		// the others 0 or 1.
		indexCream = UnityEngine.Random.Range(0,3);
		indexFruit = UnityEngine.Random.Range(0,2);
		indexOther = UnityEngine.Random.Range(0,2);
		indexCoffee =UnityEngine.Random.Range(0,2);
		indexCup = UnityEngine.Random.Range(0,3);
		
		// The coroutine reads the index fields before its first yield, so they must be set above
		// this line.
		StartCoroutine(waitForIntrgaration(random));
		
		// After the third order the texts read "3/20" and "3".
		customerCounter++;
		
		GameObject.Find("customerText").GetComponent<tk2dTextMesh>().text = customerCounter+"/20";
		GameObject.Find("clientCount").GetComponent<tk2dTextMesh>().text = customerCounter+"";

	}
	
	IEnumerator waitForIntrgaration(int i){
		
		/*----- Create The New Order -----*/
		GameObject.Find(charName[i]).transform.GetChild(1).transform.GetChild(0).GetComponent<tk2dSprite>().SetSprite(creamName[indexCream]);
		GameObject.Find(charName[i]).transform.GetChild(1).transform.GetChild(1).GetComponent<tk2dSprite>().SetSprite(fruitName[indexFruit]);
		GameObject.Find(charName[i]).transform.GetChild(1).transform.GetChild(2).GetComponent<tk2dSprite>().SetSprite(otherName[indexOther]);
		GameObject.Find(charName[i]).transform.GetChild(1).transform.GetChild(3).GetComponent<tk2dSprite>().SetSprite(coffeeName[indexCoffee]);
		GameObject.Find(charName[i]).transform.GetChild(1).transform.GetChild(4).GetComponent<tk2dSprite>().SetSprite(cupName[indexCup]);
		
		/*----- For Checking -----*/
		oCream = creamName[indexCream];
		oFruit = fruitName[indexFruit];
		oOther = otherName[indexOther];
		oCoffee = coffeeName[indexCoffee];
		oCup = cupName[indexCup]; 
		
		print("New Logical Disorder : "+oCream+" , "+oFruit+" , "+oOther+" , "+oCoffee+" , "+oCup );
		
		
		/*----- For Animation -----*/
		yield return new WaitForSeconds(1f);
		GameObject.Find(charName[i]).transform.DOLocalMove(new Vector2(1.088f,2.03f),0.5f).SetEase(Ease.Linear);
		// The bar's X scale falls linearly from 1 to 0 over 30 seconds; CheckTimer reads it and
		// resetValue refills it.
		GameObject.Find(charName[i]).transform.GetChild(2).GetChild(0).DOScaleX(0,30).SetEase(Ease.Linear);
		GameObject.Find("customerText").GetComponent<tk2dTextMesh>().text = customerCounter +"/20";
	}
	
	void earnCoin(){
		// Writes 100 under that key, replacing any value stored there before.
		PlayerPrefs.SetInt(GameManager.Instance.coins,100);
	}
	
	public void CharControll(){
		// The served customer's bar stops draining, so resetValue's refill stays.
		GameObject.Find(oChar).transform.GetChild(2).GetChild(0).DOKill();
		// After two seconds the move ends and charFeature starts the next order.
		iTween.MoveTo(GameObject.Find(oChar),iTween.Hash("x",7,"time",2,"oncomplete", "charFeature", "oncompletetarget", gameObject));
	}
	
	void resetValue(){
		// CharControll moves characters to x 7 and CheckTimer to x 6, so x ≥ 5 means the character
		// has left; its bar is refilled before it is picked again.
		if(GameObject.Find("char1").transform.localPosition.x >= 5){
			GameObject.Find("char1").transform.GetChild(2).GetChild(0).transform.DOScaleX(1,0.1f);
			
		}
		
		if(GameObject.Find("char2").transform.localPosition.x >= 5){
			GameObject.Find("char2").transform.GetChild(2).GetChild(0).transform.DOScaleX(1,0.1f);
			
		}
		
		if(GameObject.Find("char3").transform.localPosition.x >= 5){
			GameObject.Find("char3").transform.GetChild(2).GetChild(0).transform.DOScaleX(1,0.1f);
			
		}
		
		if(GameObject.Find("char4").transform.localPosition.x >= 5){
			GameObject.Find("char4").transform.GetChild(2).GetChild(0).transform.DOScaleX(1,0.1f);
		}
	}
	
	void Timer(){
		time ++;
		GameObject.Find("timerText").GetComponent<tk2dTextMesh>().text = time+"";
		GameObject.Find("timeCounter").GetComponent<tk2dTextMesh>().text = time+"";
		CheckTimer();
	}
	
	void CheckTimer(){
		// From a full bar, the scale reaches 0.4 after 18 s and 0.3 after 21 s; between 0.3 and
		// 0.4 the sprite is left as it is.
		if(GameObject.Find(oChar).transform.GetChild(2).GetChild(0).transform.localScale.x<=0.3f){
			if(oChar == "char1"){
				GameObject.Find(oChar).transform.GetComponent<tk2dSprite>().SetSprite("c.1.3");
			}
			if(oChar == "char2"){
				GameObject.Find(oChar).transform.GetComponent<tk2dSprite>().SetSprite("c.2.3");
			}
			if(oChar == "char3"){
				GameObject.Find(oChar).transform.GetComponent<tk2dSprite>().SetSprite("c.3.3");
			}
			if(oChar == "char4"){
				GameObject.Find(oChar).transform.GetComponent<tk2dSprite>().SetSprite("c.4.3");
			}
		}
		
		if(GameObject.Find(oChar).transform.GetChild(2).GetChild(0).transform.localScale.x > 0.4f){
			if(oChar == "char1"){
				GameObject.Find(oChar).transform.GetComponent<tk2dSprite>().SetSprite("c.1.2");
			}
			if(oChar == "char2"){
				GameObject.Find(oChar).transform.GetComponent<tk2dSprite>().SetSprite("c.2.2");
			}
			if(oChar == "char3"){
				GameObject.Find(oChar).transform.GetComponent<tk2dSprite>().SetSprite("c.3.2");
			}
			if(oChar == "char4"){
				GameObject.Find(oChar).transform.GetComponent<tk2dSprite>().SetSprite("c.4.2");
			}
		}
		
		// An empty bar sends the character to x 6, and charFeature then counts the next order just
		// as it does after a served one.
		if(GameObject.Find(oChar).transform.GetChild(2).GetChild(0).transform.localScale.x <= 0){
			print("adsa");
			iTween.MoveTo(GameObject.Find(oChar),iTween.Hash("x",6,"time",2,"oncomplete", "charFeature", "oncompletetarget", gameObject));
		}
	}
}
