using UnityEngine;
using DG.Tweening;

/// <summary>
/// The rate-us callout of the last scene. LastScene calls ShowCallOut 3 s after it starts.
/// </summary>
public class RateUSDailouge : MonoBehaviour {

	public void ShowCallOut()
	{
		// Comes in the way the game-over panels do, and asks FinalScene for a mask where it stops.
		transform.DOMove(new Vector2(0, 0), 0.2f);
		FindObjectOfType<FinalScene>().AddMask(0, 0);
	}
}
