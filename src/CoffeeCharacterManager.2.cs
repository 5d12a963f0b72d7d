using UnityEngine;
using System.Collections;
using DG.Tweening;

/// <summary>
/// Handles one customer at a time: a random character and order, a 30 s patience bar, mood faces,
/// and leaving when the bar empties.
/// </summary>
public class CoffeeCharacterManager : MonoBehaviour {
	
	int customerCounter=0;
	int time = 0;
	private string[] charName = {"char1","char2","char3","char4"};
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
	
	
	public int indexCream;
	public int indexFruit;
	public int indexOther;
	public int indexCoffee;
	public int indexCup;
	
	void Start () {
		charFeature();
		// Both repeats start after 1 s and are named by string, so renaming resetValue or Timer
		// stops them without error.
		InvokeRepeating("resetValue",1,0.5f);
		InvokeRepeating("Timer",1,1);
		
	}
	
	void Update () {
		// The count rises in charFeature, so this fires as the 20th customer arrives. Zeroing it
		// stops the block from repeating.
		if(customerCounter>=20){
			GameObject.Find("ind1").transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
			GameObject.Find("ind2").transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
			GameObject.Find("ind3").transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
			GameObject.Find("ind4").transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
			GameObject.Find("ind5").transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
			GameObject.Find("ind6").transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
			GameObject.Find("D_bg").transform.position = new Vector2(0,0);
			customerCounter = 0;
			// Cancels only this script's invoke repeats. Running tweens and the coroutine go on.
			CancelInvoke();
		}
	}
	
	public void charFeature(){
		int random = UnityEngine.Random.Range(0,4);
		
		oChar = charName[random];
		
		// Random.Range with ints never returns the upper bound, so these are 0 or 1 and the cup is
		// 0, 1 or 2.
		indexCream = UnityEngine.Random.Range(0,2);
		indexFruit = UnityEngine.Random.Range(0,2);
		indexOther = UnityEngine.Random.Range(0,2);
		indexCoffee =UnityEngine.Random.Range(0,2);
		indexCup = UnityEngine.Random.Range(0,3);
		
		// The coroutine runs synchronously until its yield, so the sprites and order fields are
		// set before the counter changes.
		StartCoroutine(waitForIntrgaration(random));
		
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
		// The X scale is the patience left, falling linearly from 1 to 0 over 30 s.
		GameObject.Find(charName[i]).transform.GetChild(2).GetChild(0).DOScaleX(0,30).SetEase(Ease.Linear);
		GameObject.Find("customerText").GetComponent<tk2dTextMesh>().text = customerCounter +"/20";
	}
	
	void earnCoin(){
		PlayerPrefs.SetInt(GameManager.Instance.coins,100);
	}
	
	public void CharControll(){
		// When the 2 s move ends, iTween calls charFeature on this object by name to bring the
		// next customer.
		iTween.MoveTo(GameObject.Find(oChar),iTween.Hash("x",7,"time",2,"oncomplete", "charFeature", "oncompletetarget", gameObject));
	}
	
	void resetValue(){
		// Checked every 0.5 s: a character at local x 5 or beyond has its bar refilled within 0.1
		// s, ready for its next turn.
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
		// Starting full, the bar hits 0.3 at 21 s. A width between 0.3 and 0.4 sets no face and
		// keeps the previous one.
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
				GameObject.Find(oChar).transform.GetComponent<tk2dSprite>().SetSprite("c.3.3");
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
				GameObject.Find(oChar).transform.GetComponent<tk2dSprite>().SetSprite("c.3.2");
			}
		}
		
		if(GameObject.Find(oChar).transform.GetChild(2).GetChild(0).transform.localScale.x <= 0){
			print("adsa");
			iTween.MoveTo(GameObject.Find(oChar),iTween.Hash("x",6,"time",2,"oncomplete", "charFeature", "oncompletetarget", gameObject));
		}
	}
}
