/*
 * Lets the player drag an object with the mouse and decides what happens based on where it is
 * dropped. OnMouseDown stores the grab offset and the start position in
 * GameManager.Instance.oldPos. OnMouseDrag moves the object each frame and checks two zones, and
 * OnMouseUp puts it back at oldPos. In the left zone, a demoCup with cupFlag set is docked into
 * the machine. In the upper-right zone, its child layers are compared with the
 * CoffeeCharacterManager order. Both zone outcomes remove this component, which stops further drag
 * callbacks.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(BoxCollider))]
public class CoffeeDrag : MonoBehaviour
{

	/// <summary>
	/// The three events fire on press, on each drag frame and on release. Each is null-checked, so
	/// having no subscribers is allowed.
	/// </summary>
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;

	private Vector3 screenPoint;
	/// <summary>
	/// Difference between the object and the cursor's world point at press, so the object keeps its
	/// grab point instead of jumping to the cursor; e.g. an object at (1,2) with the cursor at
	/// (0.5,1.5) gives (0.5,0.5).
	/// </summary>
	private Vector3 offset;
	
	void OnMouseDown()
	{
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,screenPoint.z));
		Cursor.visible = false;
		
		if(ActionDownEvent!=null)
		{
			ActionDownEvent();
		}
		// Written on every press and read by OnMouseUp and by the served path, so a release snaps
		// the object back to where this drag began.
		GameManager.Instance.oldPos = gameObject.transform.position;

		if(gameObject.transform.name=="demoCup"){
		
			// When coff has been shrunk to zero width, indicator ind1 is hidden and ind2 is shown.
			if(GameObject.Find("coff").transform.localScale.x <= 0){
				GameObject.Find("ind2").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
				GameObject.Find("ind1").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
				
			}
		}
		
		
	}
	
	void OnMouseDrag()
	{
		
		Vector3 curPosInker = new Vector3(Input.mousePosition.x,Input.mousePosition.y,screenPoint.z);
		// Adding the stored offset keeps the cursor over the same spot of the object as at press.
		Vector3 curPosInker2 = Camera.main.ScreenToWorldPoint(curPosInker) + offset ;
		transform.position = curPosInker2 ;
		
		if(ActionMoveEvent!=null)
		{
			ActionMoveEvent();
		}
		// Docking zone: local x at most -2.8 and world y at least -1. Both must hold, and only a
		// demoCup with cupFlag set reacts.
		if(gameObject.transform.localPosition.x <= -2.8f){ 
			if(gameObject.transform.position.y >= -1){
				if(gameObject.transform.name=="demoCup"){
					if(GameManager.Instance.cupFlag){
						print("z");
						
						GameObject.Find("ind2").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
						GameObject.Find("ind4").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
						GameObject.Find("coff").transform.localScale = new Vector2(0,0);
						GameObject.Find("coffeSeed").GetComponent<BoxCollider>().enabled = true;
						GameObject.Find("cardmomSeed").GetComponent<BoxCollider>().enabled = true;
						print("cupINMachine ");
						// Destroy takes effect at the end of the frame, so the rest of this call
						// still runs. The cup is then tweened to (-3.2,-0.7) at 0.7 scale over 0.5
						// s.
						Destroy( gameObject.GetComponent<CoffeeDrag>() );
						gameObject.transform.localScale = new Vector2(0.7f,0.7f);
						iTween.MoveTo(gameObject,new Vector2(-3.2f,-0.7f),0.5f);
						iTween.ScaleTo(gameObject,new Vector2(0.7f,0.7f),0.5f);
						FindObjectOfType<CoffeeMaker>().EnableCollider();
					}
				}
			}
		}
		// Serving zone: local x above 1.6 and local y above 1, both in local coordinates, unlike
		// the docking check.
		if(gameObject.transform.localPosition.x > 1.6f){ 
			if(gameObject.transform.localPosition.y > 1){
				print("s");
				
				if(gameObject.transform.name=="demoCup"){
					print("L");
				// The order matches when the cream, fruit and other layers (children 0 to 2) and
				// the cup sprite equal the customer's wanted names and child 3 shows
				// "coffee-in-cup" for a "coffee-seed" order or "green-coffee-in-cup" for a
				// "cardamom-seed" order.
				if(gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().CurrentSprite.name == FindObjectOfType<CoffeeCharacterManager>().oCream && gameObject.transform.GetChild(1).GetComponent<tk2dSprite>().CurrentSprite.name == FindObjectOfType<CoffeeCharacterManager>().oFruit &&  (gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().color.a > 0 && gameObject.transform.GetChild(1).GetComponent<tk2dSprite>().color.a > 0 && gameObject.transform.GetChild(2).GetComponent<tk2dSprite>().CurrentSprite.name == FindObjectOfType<CoffeeCharacterManager>().oOther && gameObject.GetComponent<tk2dSprite>().CurrentSprite.name == FindObjectOfType<CoffeeCharacterManager>().oCup) && (
				(gameObject.transform.GetChild(3).GetComponent<tk2dSprite>().CurrentSprite.name == "coffee-in-cup" && FindObjectOfType<CoffeeCharacterManager>().oCoffee=="coffee-seed")||
				(gameObject.transform.GetChild(3).GetComponent<tk2dSprite>().CurrentSprite.name == "green-coffee-in-cup" &&  FindObjectOfType<CoffeeCharacterManager>().oCoffee=="cardamom-seed" && GameObject.Find("demoCup").GetComponent<tk2dSprite>().CurrentSprite.name == FindObjectOfType<CoffeeCharacterManager>().oCup))){
					
					// Even with a match, nothing happens unless all four layers are visible; in
					// that case no branch runs and the cup stays draggable.
					if(gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().color.a > 0){
						if(gameObject.transform.GetChild(1).GetComponent<tk2dSprite>().color.a > 0){
							if(gameObject.transform.GetChild(2).GetComponent<tk2dSprite>().color.a > 0){
								if(gameObject.transform.GetChild(3).GetComponent<tk2dSprite>().color.a > 0){
									
									gameObject.transform.GetChild(3).GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
									gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
									gameObject.transform.GetChild(1).GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
									gameObject.transform.GetChild(3).transform.localScale = new Vector2(0,0);
									
									gameObject.transform.GetChild(2).GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
									GameObject.Find("ind6").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
									
									
									GameObject.Find("coin").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
									GameObject.Find("coin").GetComponent<BoxCollider>().enabled = true;
									GameObject.Find("s_bean").GetComponent<AudioSource>().Play ();
									GameObject.Find("s_thanks").GetComponent<AudioSource>().Play ();
									
									
									// Ends the drag so later frames do not judge the emptied cup; the cup goes
									// back to oldPos and can be dragged again after 0.5 s.
									Destroy(gameObject.GetComponent<CoffeeDrag>());
									gameObject.transform.position = GameManager.Instance.oldPos;
									FindObjectOfType<CoffeeMaker>().attachDrag();
									FindObjectOfType<CoffeeCharacterManager>().CharControll();
								}
							}
						}
					}
						
				}else{
					// A mismatch clears the same layers as a serve, calls heartCount instead of
					// showing the coin, and parks demoCup at local (0.2,0.44) without the drag
					// component.
					gameObject.transform.GetChild(3).GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
					gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
					gameObject.transform.GetChild(1).GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
					gameObject.transform.GetChild(3).transform.localScale = new Vector2(0,0);
					
					gameObject.transform.GetChild(2).GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
					GameObject.Find("ind6").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
					FindObjectOfType<CoffeeMaker>().heartCount();
					Destroy(GameObject.Find("demoCup").GetComponent<CoffeeDrag>());
					GameObject.Find("demoCup").transform.localPosition = new Vector2(0.2f,0.44f);
				}
				}
			}
		}

	}
	
	void OnMouseUp()
	{
		Cursor.visible = true;
		
		if(ActionUpEvent!=null)
		{
			ActionUpEvent();
		}
		
		gameObject.transform.position = GameManager.Instance.oldPos;
		if(gameObject.transform.name=="demoCup"){
		}

	}
	
	void OnDestroy()
	{
		// A drag ended by removing this component gets no OnMouseUp, so the cursor comes back here.
		Cursor.visible = true;
	}
}
