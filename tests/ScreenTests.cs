/*
 * Checks the menu, level-select and final scenes and the player's own error handling through the
 * same scripted commands, each test starting with a fresh app. The scene numbers asserted follow
 * the order of Engine.scenes, with home at 0, selection at 1 and the levels at 2 to 4.
 */
using DG.Tweening;
using UnityEngine;
using Xunit;

public class ScreenTests : Play
{
	[Fact]
	public void IsSameOrSubclassOfTakesTheTypeAndItsSubclasses()
	{
		Component collider = new BoxCollider();
		Assert.True(collider.IsSameOrSubclassOf<BoxCollider>());
		// A base type counts as well as the exact type.
		Assert.True(collider.IsSameOrSubclassOf<Behaviour>());
		Assert.False(collider.IsSameOrSubclassOf<Transform>());
		// A null component matches no type.
		Assert.False(((Component)null).IsSameOrSubclassOf<Component>());
	}

	[Fact]
	public void MainMenuPlaysMusicAcrossScenesAndOpensItsLinks()
	{
		// The music starts with the menu and keeps playing into the selection scene.
		Assert.True(GameObject.Find("bg").GetComponent<AudioSource>().isPlaying);
		Run("tap more", "tap policy", "tap play");
		Assert.Contains("Opening https://play.google.com/store/apps/dev?id=DEVELOPER_ID", output.ToString());
		Assert.Contains("Opening http://dorrivex.example/PRIVACY-POLICY-dorrivex.html", output.ToString());
		Assert.Equal(1, Application.loadedLevel);
		Assert.NotNull(GameObject.Find("level1"));
		Assert.True(GameObject.Find("bg").GetComponent<AudioSource>().isPlaying);
		// Going back to the menu must not add a second music object.
		Run("key Escape");
		Assert.Single(System.Array.FindAll(Object.FindObjectsOfType<Transform>(), t => t.name == "bg"));
		Assert.True(GameObject.Find("bg").GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void LevelSelectSellsLevelsForCoinsAndOpensThem()
	{
		// Without coins, the locked levels stay locked and the scene does not change.
		Run("load selection", "tap level2", "tap level3");
		Assert.NotNull(GameObject.Find("l2"));
		Assert.NotNull(GameObject.Find("l3"));
		Assert.Equal(1, Application.loadedLevel);
		// 6050 coins buy both levels and leave 50, so the two cost 6000 together.
		PlayerPrefs.SetInt("coins", 6050);
		Run("tap level2", "tap level3");
		Assert.Null(GameObject.Find("l2"));
		Assert.Null(GameObject.Find("l3"));
		Assert.Equal("50", Text("coinText"));
		// After a fresh start the purchases are read back from the saved values, and earnCoin adds
		// 50 within 0.1 s.
		Restart();
		Run("load selection", "tap earnCoin", "wait 0.1");
		Assert.Null(GameObject.Find("l2"));
		Assert.Null(GameObject.Find("l3"));
		Assert.Equal("100", Text("coinText"));
		// Each unlocked button loads its level: level1 opens scene 2, level2 opens scene 3 and
		// level3 opens scene 4. Opening level1 also shows an interstitial ad.
		Run("tap level3");
		Assert.Equal(4, Application.loadedLevel);
		Run("load selection", "tap level2");
		Assert.Equal(3, Application.loadedLevel);
		Run("load selection", "tap level1");
		Assert.Equal(2, Application.loadedLevel);
		Assert.Contains("Chartboost: showing an interstitial", output.ToString());
		Run("load selection", "tap home");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void ThePlayerSaysWhatItCannotDoAndGoesOn()
	{
		// Each bad command prints an error and the player carries on, so tap play still loads
		// scene 1.
		Run("fly", "tap nowhere", "tap title", "load nowhere", "tap play");
		Assert.Contains("Error: unknown command fly", output.ToString());
		Assert.Contains("Error: no object nowhere", output.ToString());
		Assert.Contains("The tap on title missed", output.ToString());
		Assert.Contains("Error: Scene 'nowhere' is not in the build", output.ToString());
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void EscapeGoesOneSceneBack()
	{
		foreach (string scene in new[] { "selection", "coffee", "fastfood", "icecream", "last" })
		{
			// Escape, after 0.1 s, loads the scene just before this one in Engine.scenes.
			Run("load " + scene, "key Escape 0.1");
			Assert.Equal(System.Array.IndexOf(Engine.scenes, scene) - 1, Application.loadedLevel);
		}
	}

	[Fact]
	public void LastSceneShowsTheRateUsCalloutWithAMask()
	{
		// The callout sits at y 10 until about 3 s, then at y 0 along with its depth mask.
		Run("load last", "wait 2.9");
		Assert.Equal(10, Position("rateUs").y);
		Run("wait 0.4");
		Assert.Equal(0, Position("rateUs").y);
		Assert.Equal(0, Position("DepthMask(Clone)").y);
		// Each AddMask call replaces the previous mask, so only one stays.
		Script<FinalScene>().AddMask(2, 0);
		Script<FinalScene>().AddMask(0, -2.5f);
		Assert.Single(System.Array.FindAll(Object.FindObjectsOfType<Transform>(), t => t.name == "DepthMask(Clone)"));
	}

	[Fact]
	public void EveryLevelPanelRewardsAndLeavesWithTimeRunning()
	{
		foreach (string level in new[] { "coffee", "fastfood", "icecream" })
		{
			foreach (string button in new[] { "home", "menu", "restart" })
			{
				Run("load " + level);
				// Pausing first shows that every button resets the time scale to 1 before leaving.
				// Home goes to 0, menu goes to 1, and restart reloads the level.
				Time.timeScale = 0;
				Run("tap " + button);
				Assert.Equal(1, Time.timeScale);
				Assert.Equal(button == "home" ? 0 : button == "menu" ? 1 : System.Array.IndexOf(Engine.scenes, level), Application.loadedLevel);
			}
			// The last load is the restarted level, where rate and more each open a link, making
			// six in all.
			Run("tap rate", "tap more");
		}
		Assert.Equal(6, output.ToString().Split("Opening https").Length - 1);
		// Each reward button adds 50 coins.
		Run("load coffee", "tap earnCoin", "load fastfood", "tap Reward", "load icecream", "tap earnCoin");
		Assert.Equal(150, Coins);
	}
}
