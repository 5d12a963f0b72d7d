/*
 * Drags this object with the mouse and judges it while it is inside a serving zone. Mouse down
 * records the grab offset and stores the start position in GameManager.oldPos. Each drag frame
 * moves the object and raises the move event. For the object named upper past the zone limits, it
 * also compares its sprite layers with the order held by IcecreamCharacterManager. A full,
 * matching cup shows the coin button and calls the character manager; a mismatch spends the next
 * of five heart flags, empties the cup, snaps it back and calls attachDrag on IceCreamMaker. Mouse
 * up returns the object to oldPos.
 */
using UnityEngine;
/// <summary>
/// OnMouseDown, OnMouseDrag and OnMouseUp only fire for objects with a collider, which this
/// attribute makes sure is present.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class IcecreamDrag : MonoBehaviour
{
	/// <summary>
	/// Only its z is read, as the depth passed to ScreenToWorldPoint; it is not set in this class,
	/// so that depth is 0.
	/// </summary>
	private Vector3 screenPoint;
	/// <summary>
	/// World-space gap between the object and the cursor at press, added back each drag frame so
	/// the grab point stays under the cursor; for example, object at (3, 1) and cursor at (2.5, 1)
	/// give (0.5, 0), and a cursor at (4, 2) then puts the object at (4.5, 2).
	/// </summary>
	private Vector3 offset;
	/// <summary>
	/// Each event is raised with no arguments: on press, on every drag frame and on release; the
	/// null checks skip them when nothing is subscribed.
	/// </summary>
	public event System.Action	ActionDownEvent;
	public event System.Action	ActionMoveEvent;
	public event System.Action	ActionUpEvent;
	void OnMouseDown()
	{
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		// Hidden for the length of the drag; OnMouseUp or OnDestroy shows it again.
		Cursor.visible = false;
		if(ActionDownEvent != null)
			ActionDownEvent();
		// Start position for every snap-back: mouse up and each miss branch return the object
		// here.
		GameManager.Instance.oldPos = gameObject.transform.position;
	}
	void OnMouseDrag()
	{
		Vector3 rPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 cur = Camera.main.ScreenToWorldPoint(rPoint) + offset;
		transform.position = cur;
		if( ActionMoveEvent != null )
			ActionMoveEvent();
		// Checked on every drag frame, so judging happens as soon as the local position passes x 5
		// and y -2, not on release.
		if(gameObject.transform.localPosition.x > 5.0f)
		{
			if(gameObject.transform.localPosition.y > -2.0f)
			{
				print("s");
				// Only the object named upper is judged; any other dragged object just moves.
				if(gameObject.name == "upper")
				{
					// Children 1 to 6 are compared with the order fields, and the glass with oGlass:
					// either the root sprite (its front) or child 0 (its back) may carry the name.
					if(gameObject.transform.GetChild(2).GetComponent<tk2dSprite>().CurrentSprite.name == FindObjectOfType<IcecreamCharacterManager>().oIceCream && gameObject.transform.GetChild(1).GetComponent<tk2dSprite>().CurrentSprite.name == FindObjectOfType<IcecreamCharacterManager>().oIceCream  && gameObject.transform.GetChild(3).GetComponent<tk2dSprite>().CurrentSprite.name == FindObjectOfType<IcecreamCharacterManager>().oSrpinkleBerry && gameObject.transform.GetChild(4).GetComponent<tk2dSprite>().CurrentSprite.name == FindObjectOfType<IcecreamCharacterManager>().oFruit  && gameObject.transform.GetChild(5).GetComponent<tk2dSprite>().CurrentSprite.name == FindObjectOfType<IcecreamCharacterManager>().oDryFruit && gameObject.transform.GetChild(6).GetComponent<tk2dSprite>().CurrentSprite.name == FindObjectOfType<IcecreamCharacterManager>().oVafor && (gameObject.transform.GetComponent<tk2dSprite>().CurrentSprite.name == FindObjectOfType<IcecreamCharacterManager>().oGlass|| gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().CurrentSprite.name == FindObjectOfType<IcecreamCharacterManager>().oGlass))
					{
						// With matching names but any layer at alpha 0.5 or less, nothing happens:
						// no serve and no heart lost.
						if(gameObject.transform.GetChild(1).GetComponent<tk2dSprite>().color.a > 0.5f)
						{
							if(gameObject.transform.GetChild(2).GetComponent<tk2dSprite>().color.a > 0.5f)
							{
								if(gameObject.transform.GetChild(3).GetComponent<tk2dSprite>().color.a > 0.5f)
								{
									if(gameObject.transform.GetChild(4).GetComponent<tk2dSprite>().color.a > 0.5f)
									{
										if(gameObject.transform.GetChild(5).GetComponent<tk2dSprite>().color.a > 0.5f)
										{
											if(gameObject.transform.GetChild(6).GetComponent<tk2dSprite>().color.a > 0.5f)
											{
												// Setting the six layers to alpha 0 empties the cup
												// and makes the alpha tests fail on later drag
												// frames in the zone, so the serve is not repeated.
												gameObject.transform.GetChild(1).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
												gameObject.transform.GetChild(2).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
												gameObject.transform.GetChild(3).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
												gameObject.transform.GetChild(4).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
												gameObject.transform.GetChild(5).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
												gameObject.transform.GetChild(6).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
												// Both the sprite alpha and the collider are set, so
												// the coin button shows and can take clicks.
												GameObject.Find("coinBtn").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
												GameObject.Find("coinBtn").GetComponent<BoxCollider>().enabled = true;
												GameObject.Find("s_bean").GetComponent<AudioSource>().Play();
												// Called last, after the cup is emptied and the
												// sound started, on the first
												// IcecreamCharacterManager found.
												FindObjectOfType<IcecreamCharacterManager>().CharControll();
											}
										}
									}
								}
							}
						}
					}
					else
					{
						// The five flags are spent in order heart10 to heart50, one per miss, and
						// each branch hides heart1 to heart5 to match. With all five already
						// false, a mismatch does nothing and the drag goes on.
						if ( GameManager.Instance.heart10 == true)
						{
							GameObject.Find("s_nomatch").GetComponent<AudioSource>().Play();
							GameManager.Instance.heart10=false;
							print(GameObject.Find("heart1").name);
							// Alpha 0 hides the heart sprite; the object stays in the scene.
							GameObject.Find("heart1").GetComponent<tk2dSprite>().color=new Color(1,1,1,00f);
							gameObject.transform.GetChild(1).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0f);
							gameObject.transform.GetChild(2).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0f);
							gameObject.transform.GetChild(3).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0f);
							gameObject.transform.GetChild(4).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0f);
							gameObject.transform.GetChild(5).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0f);
							gameObject.transform.GetChild(6).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0f);
							// Destroy takes effect after this frame, so the snap-back and
							// attachDrag below still run.
							Destroy(gameObject.GetComponent<IcecreamDrag>());
							// Returns the cup to where the press began, since this drag ends
							// without the mouse-up return.
							gameObject.transform.position = GameManager.Instance.oldPos;
							FindObjectOfType<IceCreamMaker>().attachDrag();
						}
						else if(GameManager.Instance.heart20 == true)
						{
							GameObject.Find("s_nomatch").GetComponent<AudioSource>().Play();
							print(GameObject.Find("heart2").name);
							GameObject.Find("heart2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
							gameObject.transform.GetChild(1).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0f);
							gameObject.transform.GetChild(2).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0f);
							gameObject.transform.GetChild(3).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0f);
							gameObject.transform.GetChild(4).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0f);
							gameObject.transform.GetChild(5).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0f);
							gameObject.transform.GetChild(6).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0f);
							Destroy(gameObject.GetComponent<IcecreamDrag>());
							gameObject.transform.position = GameManager.Instance.oldPos;
							FindObjectOfType<IceCreamMaker>().attachDrag();
							// Here the flag is cleared last rather than first; the branch runs to
							// its end either way, so the same heart is spent.
							GameManager.Instance.heart20 = false;
						}
						else if( GameManager.Instance.heart30 == true)
						{
							GameObject.Find("s_nomatch").GetComponent<AudioSource>().Play();
							// This branch and the two after it destroy and snap back before hiding
							// the heart; the steps differ only in order.
							Destroy(gameObject.GetComponent<IcecreamDrag>());
							gameObject.transform.position = GameManager.Instance.oldPos;
							print(GameObject.Find("heart3").name);
							GameObject.Find("heart3").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
							gameObject.transform.GetChild(1).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0f);
							gameObject.transform.GetChild(2).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0f);
							gameObject.transform.GetChild(3).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0f);
							gameObject.transform.GetChild(4).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0f);
							gameObject.transform.GetChild(5).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0f);
							gameObject.transform.GetChild(6).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0f);
							FindObjectOfType<IceCreamMaker>().attachDrag();
							GameManager.Instance.heart30 = false;
						}
						else if(GameManager.Instance.heart40 == true)
						{
							GameObject.Find("s_nomatch").GetComponent<AudioSource>().Play();
							Destroy(gameObject.GetComponent<IcecreamDrag>());
							gameObject.transform.position = GameManager.Instance.oldPos;
							GameObject.Find("heart4").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
							gameObject.transform.GetChild(1).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0f);
							gameObject.transform.GetChild(2).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0f);
							gameObject.transform.GetChild(3).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0f);
							gameObject.transform.GetChild(4).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0f);
							gameObject.transform.GetChild(5).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0f);
							gameObject.transform.GetChild(6).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0f);
							FindObjectOfType<IceCreamMaker>().attachDrag();
							GameManager.Instance.heart40 = false;
						}
						else if(GameManager.Instance.heart50 == true)
						{
							GameObject.Find("s_nomatch").GetComponent<AudioSource>().Play();
							Destroy(gameObject.GetComponent<IcecreamDrag>());
							gameObject.transform.position = GameManager.Instance.oldPos;
							GameObject.Find("heart5").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
							gameObject.transform.GetChild(1).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0f);
							gameObject.transform.GetChild(2).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0f);
							gameObject.transform.GetChild(3).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0f);
							gameObject.transform.GetChild(4).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0f);
							gameObject.transform.GetChild(5).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0f);
							gameObject.transform.GetChild(6).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0f);
							GameManager.Instance.heart50 = false;
							FindObjectOfType<IceCreamMaker>().attachDrag();
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// Shows the cursor, raises the up event, then returns the object to oldPos. Any release ends
	/// at the start point, a served cup included.
	/// </summary>
	void OnMouseUp()
	{
		Cursor.visible = true;
		if(ActionUpEvent != null)
			ActionUpEvent();
		gameObject.transform.position = GameManager.Instance.oldPos;
	}
	void OnDestroy()
	{
		// A serve or a miss ends the drag by removing this component, and then no OnMouseUp comes.
		Cursor.visible = true;
	}
}
