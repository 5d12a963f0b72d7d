/*
 * Holds game-wide state in one object created on first access; it is no scene component, so its
 * fields outlive scene loads and carry the drag origin, the rate flag, the miss hearts and
 * PlayerPrefs key names.
 */
using UnityEngine;

public class GameManager  {

	private static GameManager instance  = null;
	public bool check;
	public bool b_isRateCall;
	public	Vector2 oldPos;
	public bool cupFlag = true;

	public string particleFlag;

	 public int foodheart;
	public int coffeeHeart;

	/// <summary>
	/// Used as the PlayerPrefs key for the saved coin total.
	/// </summary>
	public string coins = "coins";
	public string Level = "Level";
	public string ObjeName;
	
	public bool heart10 = true;
	
	public bool heart20 = true;
	
	public bool heart30 = true;
	
	public bool heart40 = true;
	
	public bool heart50 = true;
	public bool c_ind_1 = true;
	public bool c_ind_2 = true;
	public bool c_ind_3 = true;
	public bool c_ind_4 = true;
	public bool c_ind_5 = true;


	private GameManager()
	{
	}
	 public static GameManager Instance
	{
		get
		{
			if(instance == null)
			{
				instance = new GameManager(); 
			}
			return instance;
		}
	}


}
