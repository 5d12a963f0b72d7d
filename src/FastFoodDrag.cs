/*
 * Lets the player drag a food item or glass with the mouse and, on every drag frame, checks where
 * it is. Above world x 2 and y 0, a burger, hot dog or glass is checked against the current
 * customer's order; the customer object is found by the name in FastFoodCharacterManager.oChar. A
 * match hides the item's layers and the order icon, removes this component and passes the item to
 * FastFoodMaker.attachDrag. A wrong or missing layer clears the item, removes the component and
 * calls heart. In a separate local-space box, named ingredients show layers on the burger or hot
 * dog, and a normal release returns the item to the position stored in GameManager.Instance.
 */
using UnityEngine;
using System;

/// <summary>
/// OnMouseDown, OnMouseDrag and OnMouseUp are only sent to objects with a collider, so
/// RequireComponent makes sure there is one to click.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class FastFoodDrag : MonoBehaviour 
{
		/// <summary>
		/// Only its z is read, as the screen depth passed to ScreenToWorldPoint. OnMouseDown and
		/// OnMouseDrag pass the same depth, so the offset taken at the press still matches during
		/// the drag.
		/// </summary>
		private Vector3 screenPoint;
		/// <summary>
		/// Gap between the item and the cursor's world point at the press. It is added back on
		/// every drag frame so the item keeps the point where it was grabbed instead of jumping its
		/// centre to the cursor.
		/// </summary>
		private Vector3 offset;

		/// <summary>
		/// Raised once on each press, after the cursor is hidden and before the start position is
		/// saved.
		/// </summary>
		public event Action ActionDownEvent;
		/// <summary>
		/// Raised on every drag frame after the item has moved and before any zone check.
		/// Subscribers therefore see the new position even on the frame where a serve or miss
		/// removes this component.
		/// </summary>
		public event Action ActionMoveEvent;
		/// <summary>
		/// Raised only from OnMouseUp. When a serve or miss removes the component during a drag, no
		/// release callback reaches it, so this event does not fire for that drag.
		/// </summary>
		public event Action ActionUpEvent;

		void OnMouseDown()
		{
			// Example: with the item at world (1, 0, 0) and the cursor mapping to (0.8, 0.1, 0),
			// offset is (0.2, -0.1, 0). If the cursor later maps to (3, 1, 0), the drag puts the
			// item at (3.2, 0.9, 0).
			offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
			// The cursor is hidden for the whole drag and shown again in OnMouseUp, or in OnDestroy
			// when a serve or a miss ends the drag by removing this component.
			Cursor.visible = false;

			// The null check covers the case where nothing has subscribed, since invoking a null
			// delegate would throw.
			if (ActionDownEvent != null)
				ActionDownEvent ();

			// This is saved in the shared GameManager singleton, not in this component, because
			// OnMouseUp reads it back to send the item home. Each new press overwrites it with the
			// current item's start.
			GameManager.Instance.oldPos = gameObject.transform.position;


		}
		void OnMouseDrag()
		{

			// Same screen depth as in OnMouseDown, so adding offset puts the item back under the
			// grab point.
			Vector3 v3 = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
			Vector3 v3d = Camera.main.ScreenToWorldPoint(v3) + offset;
			transform.position = v3d;

			// The move event fires before the serve and assembly checks below, which may remove
			// this component later in the same frame.
			if (ActionMoveEvent != null)
				ActionMoveEvent ();
		
		// Serve zone in world coordinates. Both bounds are strict: an item at (2.5, 0.3) is
		// inside, but one at (2.0, 0.3) or (2.5, 0.0) is not. Every check below runs again on each
		// frame the item stays here, until the component is removed.
		if (gameObject.transform.position.x > 2f) {
				if (gameObject.transform.position.y > 0f) {
						// The exact object name picks the recipe rules. An item with any other
						// name passes through the serve zone with no effect.
						if (gameObject.transform.name == "Zinger") {

						// Records which item reached the serve zone in the shared GameManager. It
						// is written on every frame the item is inside, whatever the outcome.
						GameManager.Instance.ObjeName = gameObject.transform.name;

						print ("zinger");
								// The customer object is looked up by the name held in oChar. Its
								// child 1 holds the order icons: child 0 is the food icon that
								// burger and hot dog serves hide, and child 1 is the drink icon
								// that glass serves hide. The icon's sprite name selects the
								// recipe. If it is neither burger name, this block does nothing.
								if (GameObject.Find (FindObjectOfType<FastFoodCharacterManager> ().oChar).transform.GetChild (1).GetChild (0).GetComponent<tk2dSprite> ().CurrentSprite.name == "burgure-1") {
										// For this recipe all six layers, children 0 to 5, must be
										// visible (alpha above 0). The first hidden layer sends
										// control to its matching else branch, and every such
										// branch ends in a miss.
										if (gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().color.a > 0) {

												if (gameObject.transform.GetChild (1).GetComponent<tk2dSprite> ().color.a > 0) {

														if (gameObject.transform.GetChild (2).GetComponent<tk2dSprite> ().color.a > 0) { 

																if (gameObject.transform.GetChild (3).GetComponent<tk2dSprite> ().color.a > 0) {

																		if (gameObject.transform.GetChild (4).GetComponent<tk2dSprite> ().color.a > 0) {

																				if (gameObject.transform.GetChild (5).GetComponent<tk2dSprite> ().color.a > 0) {
																						// Match: all six layers are hidden so the item looks
																						// empty again for the next order.
																						print ("in zinger");

																						gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																						gameObject.transform.GetChild (1).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																						gameObject.transform.GetChild (2).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																						gameObject.transform.GetChild (3).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																						gameObject.transform.GetChild (4).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																						gameObject.transform.GetChild (5).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);


																						// Hiding the food icon marks the food part of the
																						// order as served. The completion check below reads
																						// this alpha.
																						GameObject.Find (FindObjectOfType<FastFoodCharacterManager> ().oChar).transform.GetChild (1).GetChild (0).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																						// The item's own sprite is hidden too, so the served
																						// burger disappears from view.
																						gameObject.transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																				
																						// Destroy takes effect at the end of the frame, so
																						// the rest of this method still runs. Later frames
																						// of this drag no longer judge the emptied item;
																						// attachDrag sends it back to oldPos and makes it
																						// draggable again after 1 s.
																						Destroy (gameObject.transform.GetComponent<FastFoodDrag> ());
																						FindObjectOfType<FastFoodMaker> ().attachDrag (gameObject);
																						gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																						gameObject.transform.GetChild (1).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																						gameObject.transform.GetChild (2).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																						gameObject.transform.GetChild (3).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																						gameObject.transform.GetChild (4).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																						gameObject.transform.GetChild (5).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																						// The customer is finished only when both the food
																						// icon (1, 0) and the drink icon (1, 1) have alpha 0
																						// or less. Example: after this serve, if the drink
																						// icon still has alpha 1, the inner test fails and
																						// the customer keeps waiting for a glass.
																						if (GameObject.Find (FindObjectOfType<FastFoodCharacterManager> ().oChar).transform.GetChild (1).transform.GetChild (0).GetComponent<tk2dSprite> ().color.a <= 0f) {

																								if (GameObject.Find (FindObjectOfType<FastFoodCharacterManager> ().oChar).transform.GetChild (1).transform.GetChild (1).GetComponent<tk2dSprite> ().color.a <= 0f) {

																										// The customer has been fully served: CharControll
																										// moves the customer on, then the coin gets its
																										// collider enabled and is made fully opaque so it
																										// can be clicked.
																										FindObjectOfType<FastFoodCharacterManager> ().CharControll ();
																										GameObject.Find ("coin").GetComponent<BoxCollider> ().enabled = true;
																										GameObject.Find ("coin").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 1f);
																								}
																						}
																				} else {
																						// Miss on layer 5: the component is removed so this
																						// drag stops being judged, and layers 0 to 5 are
																						// cleared. Unlike a serve, the item's own sprite
																						// stays visible and attachDrag is not called.
																						Destroy (gameObject.transform.GetComponent<FastFoodDrag> ());
																						gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																						gameObject.transform.GetChild (1).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																						gameObject.transform.GetChild (2).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																						gameObject.transform.GetChild (3).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																						gameObject.transform.GetChild (4).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																						gameObject.transform.GetChild (5).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);

																						// heart is called once per miss. The removed
																						// component means later frames of this drag cannot
																						// call it again for the same item.
																						FindObjectOfType<FastFoodMaker> ().heart ();
																				}
																		} else {
																				Destroy (gameObject.transform.GetComponent<FastFoodDrag> ());
																				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																				gameObject.transform.GetChild (1).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																				gameObject.transform.GetChild (2).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																				gameObject.transform.GetChild (3).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																				gameObject.transform.GetChild (4).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																				gameObject.transform.GetChild (5).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);

																				FindObjectOfType<FastFoodMaker> ().heart ();
																		}
																} else {
																		Destroy (gameObject.transform.GetComponent<FastFoodDrag> ());
																		gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																		gameObject.transform.GetChild (1).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																		gameObject.transform.GetChild (2).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																		gameObject.transform.GetChild (3).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																		gameObject.transform.GetChild (4).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																		gameObject.transform.GetChild (5).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);

																		FindObjectOfType<FastFoodMaker> ().heart ();
																}
														} else {
																Destroy (gameObject.transform.GetComponent<FastFoodDrag> ());
																gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																gameObject.transform.GetChild (1).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																gameObject.transform.GetChild (2).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																gameObject.transform.GetChild (3).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																gameObject.transform.GetChild (4).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																gameObject.transform.GetChild (5).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);

																FindObjectOfType<FastFoodMaker> ().heart ();
														}
												} else {
														Destroy (gameObject.transform.GetComponent<FastFoodDrag> ());
														gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
														gameObject.transform.GetChild (1).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
														gameObject.transform.GetChild (2).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
														gameObject.transform.GetChild (3).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
														gameObject.transform.GetChild (4).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
														gameObject.transform.GetChild (5).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);

														FindObjectOfType<FastFoodMaker> ().heart ();
												}
										} else {
												Destroy (gameObject.transform.GetComponent<FastFoodDrag> ());
												gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
												gameObject.transform.GetChild (1).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
												gameObject.transform.GetChild (2).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
												gameObject.transform.GetChild (3).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
												gameObject.transform.GetChild (4).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
												gameObject.transform.GetChild (5).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);

												FindObjectOfType<FastFoodMaker> ().heart ();
										}
								}
								// This is checked in the same frame right after the first burger
								// recipe. The icon's sprite name does not change on a serve, and
								// the two names differ, so at most one of these two blocks acts on
								// a given frame.
								if (GameObject.Find (FindObjectOfType<FastFoodCharacterManager> ().oChar).transform.GetChild (1).GetChild (0).GetComponent<tk2dSprite> ().CurrentSprite.name == "burgure-2") {
										if (gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().color.a > 0f) {
												if (gameObject.transform.GetChild (1).GetComponent<tk2dSprite> ().color.a > 0f) {
														if (gameObject.transform.GetChild (2).GetComponent<tk2dSprite> ().color.a > 0f) {
																if (gameObject.transform.GetChild (3).GetComponent<tk2dSprite> ().color.a > 0f) {
																		if (gameObject.transform.GetChild (4).GetComponent<tk2dSprite> ().color.a > 0f) {
																				// This recipe swaps layer 5 for layer 6: children 0
																				// to 4 and 6 must be visible, and child 5 must be
																				// hidden.
																				if (gameObject.transform.GetChild (6).GetComponent<tk2dSprite> ().color.a > 0f) {
																						// The absent layer must have alpha exactly 0, not
																						// just low. A partly faded layer 5 counts as an
																						// extra layer and the burger is a miss.
																						if (gameObject.transform.GetChild (5).GetComponent<tk2dSprite> ().color.a == 0f) {
																								print ("in zinger2");
																								gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																								gameObject.transform.GetChild (1).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																								gameObject.transform.GetChild (2).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																								gameObject.transform.GetChild (3).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																								gameObject.transform.GetChild (4).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																								gameObject.transform.GetChild (6).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);


																								// Hides the food icon, as in the first recipe, so
																								// the completion check can see the food part is
																								// done.
																								GameObject.Find (FindObjectOfType<FastFoodCharacterManager> ().oChar).transform.GetChild (1).GetChild (0).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																								gameObject.transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);


																								gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																								gameObject.transform.GetChild (1).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																								gameObject.transform.GetChild (2).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																								gameObject.transform.GetChild (3).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																								gameObject.transform.GetChild (4).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																								gameObject.transform.GetChild (5).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																				
																								// Here the component is removed after the hides
																								// rather than before. The order makes no difference,
																								// because destruction only happens at the end of the
																								// frame.
																								Destroy (gameObject.transform.GetComponent<FastFoodDrag> ());
																								FindObjectOfType<FastFoodMaker> ().attachDrag (gameObject);

																								// Same completion rule as the other serves: both
																								// order icons must have alpha 0 or less before the
																								// customer moves on and the coin appears.
																								if (GameObject.Find (FindObjectOfType<FastFoodCharacterManager> ().oChar).transform.GetChild (1).transform.GetChild (0).GetComponent<tk2dSprite> ().color.a <= 0f) {

																										if (GameObject.Find (FindObjectOfType<FastFoodCharacterManager> ().oChar).transform.GetChild (1).transform.GetChild (1).GetComponent<tk2dSprite> ().color.a <= 0f) {

																												FindObjectOfType<FastFoodCharacterManager> ().CharControll ();
																												GameObject.Find ("coin").GetComponent<BoxCollider> ().enabled = true;
																												GameObject.Find ("coin").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 1f);
																										}
																								}
																				
																						} else {
																								// The wrong-order branches for this burger clear
																								// children 0 to 6.
																								Destroy (gameObject.transform.GetComponent<FastFoodDrag> ());
																								gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																								gameObject.transform.GetChild (1).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																								gameObject.transform.GetChild (2).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																								gameObject.transform.GetChild (3).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																								gameObject.transform.GetChild (4).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																								gameObject.transform.GetChild (5).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																								gameObject.transform.GetChild (6).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);

																								FindObjectOfType<FastFoodMaker> ().heart ();
																						}
																				} else {
																						// Miss because layer 6 is hidden. This is handled
																						// like the other misses for this burger.
																						Destroy (gameObject.transform.GetComponent<FastFoodDrag> ());
																						gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																						gameObject.transform.GetChild (1).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																						gameObject.transform.GetChild (2).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																						gameObject.transform.GetChild (3).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																						gameObject.transform.GetChild (4).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																						gameObject.transform.GetChild (5).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																						gameObject.transform.GetChild (6).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																						FindObjectOfType<FastFoodMaker> ().heart ();
																				}
																		} else {
																				Destroy (gameObject.transform.GetComponent<FastFoodDrag> ());
																				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																				gameObject.transform.GetChild (1).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																				gameObject.transform.GetChild (2).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																				gameObject.transform.GetChild (3).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																				gameObject.transform.GetChild (4).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																				gameObject.transform.GetChild (5).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																				gameObject.transform.GetChild (6).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																				FindObjectOfType<FastFoodMaker> ().heart ();
																		}
																} else {
																		Destroy (gameObject.transform.GetComponent<FastFoodDrag> ());
																		gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																		gameObject.transform.GetChild (1).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																		gameObject.transform.GetChild (2).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																		gameObject.transform.GetChild (3).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																		gameObject.transform.GetChild (4).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																		gameObject.transform.GetChild (5).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																		gameObject.transform.GetChild (6).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																		FindObjectOfType<FastFoodMaker> ().heart ();
																}
														} else {
																Destroy (gameObject.transform.GetComponent<FastFoodDrag> ());
																gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																gameObject.transform.GetChild (1).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																gameObject.transform.GetChild (2).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																gameObject.transform.GetChild (3).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																gameObject.transform.GetChild (4).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																gameObject.transform.GetChild (5).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																gameObject.transform.GetChild (6).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																FindObjectOfType<FastFoodMaker> ().heart ();
														}
												} else {
														Destroy (gameObject.transform.GetComponent<FastFoodDrag> ());
														gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
														gameObject.transform.GetChild (1).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
														gameObject.transform.GetChild (2).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
														gameObject.transform.GetChild (3).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
														gameObject.transform.GetChild (4).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
														gameObject.transform.GetChild (5).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
														gameObject.transform.GetChild (6).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
														FindObjectOfType<FastFoodMaker> ().heart ();
												}
										} else {
												Destroy (gameObject.transform.GetComponent<FastFoodDrag> ());
												gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
												gameObject.transform.GetChild (1).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
												gameObject.transform.GetChild (2).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
												gameObject.transform.GetChild (3).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
												gameObject.transform.GetChild (4).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
												gameObject.transform.GetChild (5).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
												gameObject.transform.GetChild (6).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
												FindObjectOfType<FastFoodMaker> ().heart ();
										}
								}



						}
					// Compared case-sensitively, so this served "Hotdog" is a different object
					// from the "hotdog" ingredient handled in the assembly box below.
					if (gameObject.transform.name == "Hotdog") {
						print ("h");
						// As with the burger, the item name is stored in GameManager on each frame
						// it is in the serve zone.
						GameManager.Instance.ObjeName = gameObject.transform.name;
						// First hot dog recipe: layers 0, 1, 2 and 4 must be visible and layer 3
						// must have alpha exactly 0. Any other combination reaches one of the else
						// branches and counts as a miss.
						if (GameObject.Find (FindObjectOfType<FastFoodCharacterManager> ().oChar).transform.GetChild (1).GetChild (0).GetComponent<tk2dSprite> ().CurrentSprite.name == "hot-dog-order-1") {
								if (gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().color.a > 0f) {
										if (gameObject.transform.GetChild (1).GetComponent<tk2dSprite> ().color.a > 0f) {
												if (gameObject.transform.GetChild (2).GetComponent<tk2dSprite> ().color.a > 0f) {
														// An extra layer 3 makes the hot dog wrong for this
														// order even if every required layer is present.
														if (gameObject.transform.GetChild (3).GetComponent<tk2dSprite> ().color.a == 0f) {
																if (gameObject.transform.GetChild (4).GetComponent<tk2dSprite> ().color.a > 0f) {
																		print ("in hotdog");
																		gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																		gameObject.transform.GetChild (1).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																		gameObject.transform.GetChild (2).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																		gameObject.transform.GetChild (3).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																		gameObject.transform.GetChild (4).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);


																		// Hiding the food icon records the hot dog as served
																		// for the completion check below.
																		GameObject.Find (FindObjectOfType<FastFoodCharacterManager> ().oChar).transform.GetChild (1).GetChild (0).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);


																		Destroy (gameObject.transform.GetComponent<FastFoodDrag> ());
																		FindObjectOfType<FastFoodMaker> ().attachDrag (gameObject);
																		gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																		gameObject.transform.GetChild (1).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																		gameObject.transform.GetChild (2).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																		gameObject.transform.GetChild (3).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																		gameObject.transform.GetChild (4).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																		// The item's own sprite is hidden after the layers,
																		// so the served hot dog vanishes from view.
																		gameObject.transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																		// The customer leaves and the coin is enabled only
																		// if the drink icon is also already hidden.
																		if (GameObject.Find (FindObjectOfType<FastFoodCharacterManager> ().oChar).transform.GetChild (1).transform.GetChild (0).GetComponent<tk2dSprite> ().color.a <= 0f) {

																				if (GameObject.Find (FindObjectOfType<FastFoodCharacterManager> ().oChar).transform.GetChild (1).transform.GetChild (1).GetComponent<tk2dSprite> ().color.a <= 0f) {

																						FindObjectOfType<FastFoodCharacterManager> ().CharControll ();
																						GameObject.Find ("coin").GetComponent<BoxCollider> ().enabled = true;
																						GameObject.Find ("coin").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 1f);
																				}
																		}
																} else {
																		// Miss: the drag component is removed, the five
																		// layers are cleared and heart is called. attachDrag
																		// is not called on this path.
																		Destroy (gameObject.transform.GetComponent<FastFoodDrag> ());
																		gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																		gameObject.transform.GetChild (1).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																		gameObject.transform.GetChild (2).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																		gameObject.transform.GetChild (3).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																		gameObject.transform.GetChild (4).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);

																		FindObjectOfType<FastFoodMaker> ().heart ();
																}
														} else {
																Destroy (gameObject.transform.GetComponent<FastFoodDrag> ());
																gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																gameObject.transform.GetChild (1).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																gameObject.transform.GetChild (2).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																gameObject.transform.GetChild (3).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																gameObject.transform.GetChild (4).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);

																FindObjectOfType<FastFoodMaker> ().heart ();
														}
												} else {
														Destroy (gameObject.transform.GetComponent<FastFoodDrag> ());
														gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
														gameObject.transform.GetChild (1).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
														gameObject.transform.GetChild (2).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
														gameObject.transform.GetChild (3).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
														gameObject.transform.GetChild (4).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);

														FindObjectOfType<FastFoodMaker> ().heart ();
												}
										} else {
												Destroy (gameObject.transform.GetComponent<FastFoodDrag> ());
												gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
												gameObject.transform.GetChild (1).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
												gameObject.transform.GetChild (2).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
												gameObject.transform.GetChild (3).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
												gameObject.transform.GetChild (4).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);

												FindObjectOfType<FastFoodMaker> ().heart ();
										}
								}
						}
						// Second hot dog recipe: layers 0, 1, 3 and 4 must be visible and layer 2
						// must have alpha exactly 0. It is checked in the same frame after the
						// first recipe, and the different icon names mean only one can match.
						if (GameObject.Find (FindObjectOfType<FastFoodCharacterManager> ().oChar).transform.GetChild (1).GetChild (0).GetComponent<tk2dSprite> ().CurrentSprite.name == "hot-dog-order-2") {
			
								if (gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().color.a > 0f) {
										if (gameObject.transform.GetChild (1).GetComponent<tk2dSprite> ().color.a > 0f) {
												// Here layer 2 is the one that must be absent, where
												// the first recipe required layer 3 to be absent.
												if (gameObject.transform.GetChild (2).GetComponent<tk2dSprite> ().color.a == 0f) {
														if (gameObject.transform.GetChild (3).GetComponent<tk2dSprite> ().color.a > 0f) {
																if (gameObject.transform.GetChild (4).GetComponent<tk2dSprite> ().color.a > 0f) {
																		print ("in hotdog2");
																		gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																		gameObject.transform.GetChild (1).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																		gameObject.transform.GetChild (2).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																		gameObject.transform.GetChild (3).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																		gameObject.transform.GetChild (4).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);

																		// Hiding the food icon marks the food part of the
																		// order as served.
																		GameObject.Find (FindObjectOfType<FastFoodCharacterManager> ().oChar).transform.GetChild (1).GetChild (0).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																		gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																		gameObject.transform.GetChild (1).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																		gameObject.transform.GetChild (2).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																		gameObject.transform.GetChild (3).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																		gameObject.transform.GetChild (4).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
				

																		// The component is removed, and attachDrag takes the
																		// item back, before the hot dog's own sprite is
																		// hidden on the next line. Both happen in the same
																		// frame.
																		Destroy (gameObject.transform.GetComponent<FastFoodDrag> ());
																		FindObjectOfType<FastFoodMaker> ().attachDrag (gameObject);
																		gameObject.transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);

																		if (GameObject.Find (FindObjectOfType<FastFoodCharacterManager> ().oChar).transform.GetChild (1).transform.GetChild (0).GetComponent<tk2dSprite> ().color.a <= 0f) {

																				if (GameObject.Find (FindObjectOfType<FastFoodCharacterManager> ().oChar).transform.GetChild (1).transform.GetChild (1).GetComponent<tk2dSprite> ().color.a <= 0f) {

																						FindObjectOfType<FastFoodCharacterManager> ().CharControll ();
																						GameObject.Find ("coin").GetComponent<BoxCollider> ().enabled = true;
																						GameObject.Find ("coin").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 1f);
																				}
																		}
																} else {
																		// In these misses heart runs before the layers are
																		// cleared and the component is removed. Since
																		// removal is deferred to the end of the frame, the
																		// result is the same as the order used in the other
																		// misses.
																		FindObjectOfType<FastFoodMaker> ().heart ();
																		gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																		gameObject.transform.GetChild (1).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																		gameObject.transform.GetChild (2).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																		gameObject.transform.GetChild (3).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																		gameObject.transform.GetChild (4).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);

																		Destroy (gameObject.transform.GetComponent<FastFoodDrag> ());
																}
														} else {
																FindObjectOfType<FastFoodMaker> ().heart ();
																gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																gameObject.transform.GetChild (1).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																gameObject.transform.GetChild (2).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																gameObject.transform.GetChild (3).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
																gameObject.transform.GetChild (4).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);

																Destroy (gameObject.transform.GetComponent<FastFoodDrag> ());
														}
												} else {
														FindObjectOfType<FastFoodMaker> ().heart ();
														gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
														gameObject.transform.GetChild (1).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
														gameObject.transform.GetChild (2).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
														gameObject.transform.GetChild (3).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
														gameObject.transform.GetChild (4).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);

														Destroy (gameObject.transform.GetComponent<FastFoodDrag> ());
												}
										} else {
												FindObjectOfType<FastFoodMaker> ().heart ();
												gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
												gameObject.transform.GetChild (1).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
												gameObject.transform.GetChild (2).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
												gameObject.transform.GetChild (3).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
												gameObject.transform.GetChild (4).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);

												Destroy (gameObject.transform.GetComponent<FastFoodDrag> ());
										}
								}
						}
				}
						// Glass1 and Glass2 differ only in where an empty glass is put back. Child
						// 0 is the drink inside the glass.
						if (gameObject.transform.name == "Glass1") {
								GameManager.Instance.ObjeName = gameObject.transform.name;
								// Logs the glass's drink sprite name next to the ordered drink
								// name, the two values compared below.
								print (gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().CurrentSprite.name + "==}" + FindObjectOfType<FastFoodCharacterManager> ().oDrink);
								
								// A glass counts as filled when its drink layer has alpha above 0.
								if (gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().color.a > 0) {
										// The drink sprite name must equal the customer's oDrink
										// exactly. A filled glass with the wrong drink takes
										// neither branch: nothing is cleared, no heart is called,
										// and the glass keeps dragging.
										if (gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().CurrentSprite.name == FindObjectOfType<FastFoodCharacterManager> ().oDrink) {
												gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
												// Hides the drink icon, child 1 of the order, which
												// the completion check reads together with the food
												// icon.
												GameObject.Find (FindObjectOfType<FastFoodCharacterManager> ().oChar).transform.GetChild (1).GetChild (1).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
												// As for the burger: later frames of this drag no
												// longer judge the emptied glass.
												Destroy (gameObject.transform.GetComponent<FastFoodDrag> ());
												FindObjectOfType<FastFoodMaker> ().attachDrag (gameObject);

												// If the food icon was already hidden by an earlier
												// food serve, this drink serve completes the order.
												if (GameObject.Find (FindObjectOfType<FastFoodCharacterManager> ().oChar).transform.GetChild (1).transform.GetChild (0).GetComponent<tk2dSprite> ().color.a <= 0f) {

														if (GameObject.Find (FindObjectOfType<FastFoodCharacterManager> ().oChar).transform.GetChild (1).transform.GetChild (1).GetComponent<tk2dSprite> ().color.a <= 0f) {

																FindObjectOfType<FastFoodCharacterManager> ().CharControll ();
																GameObject.Find ("coin").GetComponent<BoxCollider> ().enabled = true;
																GameObject.Find ("coin").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 1f);
																

														}
												}
										} 

								} else {
										// Only an empty glass reaches this branch. Removing the
										// component means OnMouseUp will not run for this drag, so
										// its return to oldPos would not happen. The glass is
										// placed at a fixed local position instead. The Vector2
										// converts with z set to 0.
										gameObject.transform.localPosition = new Vector2 (-0.073f, -0.63f);

										// The drag is ended before the drink layer is cleared and
										// heart is called. All three take effect in this frame.
										Destroy (gameObject.transform.GetComponent<FastFoodDrag> ());
										gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
										FindObjectOfType<FastFoodMaker> ().heart ();

								}
						
						}
						// Same rules as Glass1: a filled glass with a matching drink is served, a
						// filled glass with another drink is ignored, and an empty glass is a
						// miss.
						if (gameObject.transform.name == "Glass2") {

							// As with the other served items, the glass name is recorded in
							// GameManager on each frame it is in the zone.
							GameManager.Instance.ObjeName = gameObject.transform.name;

							print (gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().CurrentSprite.name+"==}"+FindObjectOfType<FastFoodCharacterManager> ().oDrink);

								if (gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().color.a > 0) {
										if (gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().CurrentSprite.name == FindObjectOfType<FastFoodCharacterManager> ().oDrink) {
												gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
												// Marks the drink part of the order as served by
												// hiding the drink icon.
												GameObject.Find (FindObjectOfType<FastFoodCharacterManager> ().oChar).transform.GetChild (1).GetChild (1).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
												Destroy (gameObject.transform.GetComponent<FastFoodDrag> ());
												FindObjectOfType<FastFoodMaker> ().attachDrag (gameObject);

												// Both order icons must have alpha 0 or less before
												// CharControll and the coin are triggered.
												if (GameObject.Find (FindObjectOfType<FastFoodCharacterManager> ().oChar).transform.GetChild (1).transform.GetChild (0).GetComponent<tk2dSprite> ().color.a <= 0f) {

														if (GameObject.Find (FindObjectOfType<FastFoodCharacterManager> ().oChar).transform.GetChild (1).transform.GetChild (1).GetComponent<tk2dSprite> ().color.a <= 0f) {

																FindObjectOfType<FastFoodCharacterManager> ().CharControll ();
																GameObject.Find ("coin").GetComponent<BoxCollider> ().enabled = true;
																GameObject.Find ("coin").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 1f);
																


														}
												}
										} 
								} else {
										// An empty Glass2 has its own fixed local rest point. The
										// component is removed below, so the return to oldPos in
										// OnMouseUp will not apply.
										gameObject.transform.localPosition = new Vector2 (-0.099f, -0.619f);

										gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);

										// heart runs before the removal here, unlike Glass1. Since
										// destruction waits for the end of the frame, both orders
										// behave the same.
										FindObjectOfType<FastFoodMaker> ().heart ();
										Destroy (gameObject.transform.GetComponent<FastFoodDrag> ());

								}
						}
				}
		}
		
			//Meat ball adding in Z.Meat

			if (gameObject.transform.localPosition.x >= -0.4037f) {
				// Assembly box in local coordinates (relative to the parent), unlike the
				// world-space serve zone, and tested on every drag frame after the serve checks.
				// The bounds are inclusive. Example: localPosition (0.5, 0.2) is inside; (1.8,
				// 0.0) is not, because x is above 1.7; (0.0, -0.41) is not, because y is below
				// -0.4.
				if (gameObject.transform.localPosition.y >= -0.4f) {

					if (gameObject.transform.localPosition.x <= 1.7f) {
						if (gameObject.transform.localPosition.y <= 0.5f) {

							print ("ia m in ");
							// Only the item named exactly "meat_ball" is handled. This component
							// is not removed, so the invisible meatball can still be dragged, and
							// on release it returns to oldPos still hidden.
							if (gameObject.transform.name == "meat_ball") {
								print ("mmeat baall");
								// The loose meatball is hidden and the layer on the burger is
								// shown. This runs every drag frame, so the sound starts only
								// when it is not already playing.
								gameObject.transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
								// "z_meatball" is found by name in the scene and made fully
								// opaque. Repeated frames in the box set it again with no further
								// effect.
								GameObject.Find ("z_meatball").transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 1f);
									if (!GameObject.Find ("s_collide").GetComponent<AudioSource> ().isPlaying)
										GameObject.Find ("s_collide").GetComponent<AudioSource> ().Play ();

				
							}
						}
					}
				}
	
			}

			// Same local box as the meatball check, repeated for the first sauce item.
			if (gameObject.transform.localPosition.x >= -0.4037f) {
				if (gameObject.transform.localPosition.y >= -0.4f) {

					if (gameObject.transform.localPosition.x <= 1.7f) {
						if (gameObject.transform.localPosition.y <= 0.5f) {

							// Unlike the meatball, the sauce item itself stays visible and keeps
							// its drag component. Only the target layer is shown.
							if (gameObject.transform.name == "sb1") {

								// The parity of customerCounter picks which product's sauce layer
								// is shown. Example: a counter of 4 gives 4 % 2 = 0, so "h_red" is
								// shown; a counter of 3 gives 1, so "z_red" is shown. A negative
								// odd counter gives -1, which is not 0, so the else-if takes it
								// and one branch is always chosen.
								if (FindObjectOfType<FastFoodCharacterManager> ().customerCounter % 2 == 0) {
									
										// Once shown, the layer stays opaque here. Only later code
										// that hides it can clear it.
										GameObject.Find ("h_red").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 1f);
										if (!GameObject.Find ("s_collide").GetComponent<AudioSource> ().isPlaying)
											GameObject.Find ("s_collide").GetComponent<AudioSource> ().Play ();
								} else if (FindObjectOfType<FastFoodCharacterManager> ().customerCounter % 2 != 0) {
										// Odd counters show the red layer named "z_red". The sound
										// again starts only when it is not already playing, since
										// this runs on every frame in the box.
										GameObject.Find ("z_red").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 1f);
									if (!GameObject.Find ("s_collide").GetComponent<AudioSource> ().isPlaying)
										GameObject.Find ("s_collide").GetComponent<AudioSource> ().Play ();
								}

							}
						}
					}
				}

			}
		

			// Same box once more, for the second sauce item.
			if (gameObject.transform.localPosition.x >= -0.4037f) {
				if (gameObject.transform.localPosition.y >= -0.4f) {

					if (gameObject.transform.localPosition.x <= 1.7f) {
						if (gameObject.transform.localPosition.y <= 0.5f) {

							if (gameObject.transform.name == "sb2") {
								// Same parity rule as the first sauce: an even customerCounter
								// shows "h_yellow", an odd one shows "z_yellow".
								if (FindObjectOfType<FastFoodCharacterManager> ().customerCounter % 2 == 0) {
									GameObject.Find ("h_yellow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 1f);
									if (!GameObject.Find ("s_collide").GetComponent<AudioSource> ().isPlaying)
										GameObject.Find ("s_collide").GetComponent<AudioSource> ().Play ();
								} else if (FindObjectOfType<FastFoodCharacterManager> ().customerCounter % 2 != 0) {
										// Odd counters show "z_yellow" and play the collide sound
										// if it is idle.
										GameObject.Find ("z_yellow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 1f);
									if (!GameObject.Find ("s_collide").GetComponent<AudioSource> ().isPlaying)
										GameObject.Find ("s_collide").GetComponent<AudioSource> ().Play ();
								}
							}
						}
					}
				}
				
			}


			//Hotdog adding in H.Hotdog

			if (gameObject.transform.localPosition.x >= -0.4037f) {
				// Same local box, used to add the sausage to the hot dog.
				if (gameObject.transform.localPosition.y >= -0.4f) {

					if (gameObject.transform.localPosition.x <= 1.7f) {
						if (gameObject.transform.localPosition.y <= 0.5f) {
							// Lowercase "hotdog" is the loose ingredient. The served "Hotdog" item
							// is handled in the serve zone above.
							if (gameObject.transform.name == "hotdog") {
								// The loose sausage is hidden and "h_hotdog" is shown. As with the
								// meatball, this component is not removed, so on release the
								// hidden sausage returns to oldPos.
								gameObject.transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 0f);
								GameObject.Find ("h_hotdog").transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1, 1f);
									if (!GameObject.Find ("s_collide").GetComponent<AudioSource> ().isPlaying)
										GameObject.Find ("s_collide").GetComponent<AudioSource> ().Play ();
									print ("meatball");
							}
						}
					}
				}			
			}
		}

		/// <summary>
		/// Runs only when the press and the release both happen while this component exists. A
		/// serve or miss removes it mid-drag, and then OnDestroy restores the cursor instead.
		/// </summary>
		void OnMouseUp()
		{
			Cursor.visible = true;

			// Subscribers are told about the release before the item is moved back, so they can
			// still read where it was dropped.
			if (ActionUpEvent != null)
				ActionUpEvent ();

			// A normal release always returns the item to its press position. Items are placed
			// only by the serve and assembly logic, never by where the mouse is let go.
			gameObject.transform.position = GameManager.Instance.oldPos;

		}

		/// <summary>
		/// Runs when a serve or miss removes this component, and also when the object itself is
		/// destroyed. In either case the cursor hidden in OnMouseDown becomes visible again.
		/// </summary>
		void OnDestroy()
		{
			Cursor.visible = true;
		}
}
