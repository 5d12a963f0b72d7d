/*
 * Drives the three serving levels through the player with scripted taps, drags and waits, reading
 * each order from the level's character manager so that the taps match it. The do-while loops
 * reload a level until the order drawn is the case under test. Assertions check the coin, the
 * hearts, the customer counter, the saved coins and the end of a round, where D_bg drops from y 10
 * to 0 and time stops.
 */
using UnityEngine;
using Xunit;

public class LevelTests : Play
{
	/// <summary>A creamShift of 1 or 2 taps another cream than the order's.</summary>
	void BrewAndServeCoffee(int creamShift = 0)
	{
		CoffeeCharacterManager order = Script<CoffeeCharacterManager>();
		// Puts the cup under the machine, taps the seed that matches the order's coffee, starts
		// the machine and waits 6.2 s for the brew before adding toppings.
		Run("drag demoCup -3 0", "wait 1.5", "tap " + (order.oCoffee == "coffee-seed" ? "coffeSeed" : "cardmomSeed"), "wait 0.6", "tap machineBtn", "wait 6.2");
		// The cream button runs opposite to the order's cream digit at index 10: digit 1 gives
		// (3-1+0)%3+1 = cream3, and digit 3 gives cream1. With a creamShift of 1, digit 1 gives
		// (3-1+1)%3+1 = cream1. The final drag to (3, 2) hands the cup to the customer.
		Run("tap cream" + ((3 - (order.oCream[10] - '0') + creamShift) % 3 + 1), "tap " + order.oFruit + "Btn", "tap " + (order.oOther == "nut" ? "nutBtn" : "sprinkleBtn"), "tap cup" + order.oCup[4], "wait 0.3", "drag demoCup 3 2");
	}

	[Fact]
	public void CoffeeAndGreenTeaAreBrewedToOrderAndPaid()
	{
		// Each seed gets a round of its own, and reloading until the order asks for it covers both
		// brews.
		foreach (string seed in new[] { "coffee-seed", "cardamom-seed" })
		{
			do
				Run("load coffee");
			while (Script<CoffeeCharacterManager>().oCoffee != seed);
			// The 1.6 s lets the first customer walk in to x 1.088 while the counter reads 1/20.
			Run("wait 1.6");
			Assert.Equal("1/20", Text("customerText"));
			Assert.Equal(1.088f, Position(Script<CoffeeCharacterManager>().oChar).x, 3);
			for (int customer = 2; customer <= 3; customer++)
			{
				string served = Script<CoffeeCharacterManager>().oChar;
				BrewAndServeCoffee();
				// A right order shows the coin at full alpha and costs no heart.
				Assert.Equal(1, Alpha("coin"));
				Assert.Equal(0, GameManager.Instance.coffeeHeart);
				Run("tap coin", "wait 2.5");
				// After the coin is tapped, the served customer's bar (child 2, then child 0)
				// stays near full; AnUnservedCustomerLosesPatienceAndLeaves shows this same bar
				// shrinking.
				Assert.InRange(GameObject.Find(served).transform.GetChild(2).GetChild(0).localScale.x, 0.95f, 1);
				// A further 1.1 s lets the next customer arrive, and the counter moves on to that
				// customer's number.
				Run("wait 1.1");
				Assert.Equal(customer + "/20", Text("customerText"));
			}
		}
		// Four orders are served over both rounds at 100 each. Coins are saved values, so they add
		// up across reloads.
		Assert.Equal(400, Coins);
		Assert.Equal("400", Text("coinText"));
	}

	[Fact]
	public void AGreenTeaWithAWrongCreamIsAMiss()
	{
		do
			Run("load coffee");
		while (Script<CoffeeCharacterManager>().oCoffee != "cardamom-seed");
		Run("wait 1.6");
		// A creamShift of 1 taps a wrong cream, so no coin shows and the level counts one lost
		// heart.
		BrewAndServeCoffee(1);
		Assert.Equal(0, Alpha("coin"));
		Assert.Equal(1, GameManager.Instance.coffeeHeart);
	}

	[Fact]
	public void CoffeeMissesCostHeartsAndEndTheRound()
	{
		Run("load coffee", "wait 1.6");
		for (int miss = 1; miss <= 5; miss++)
		{
			// Dragging the empty cup to the customer is a miss. The first miss leaves heart1
			// showing, and each later miss hides the heart before its number, so heart4 is gone
			// after the fifth.
			Run("drag demoCup 1.7 1.1", "wait 1.1");
			Assert.Equal(miss == 1 ? 1 : 0, Alpha("heart" + System.Math.Max(miss - 1, 1)));
			Assert.True(Cursor.visible);
		}
		// D_bg at y 10 means the round is still going. The sixth miss hides heart5, drops D_bg to
		// 0 and stops time.
		Assert.Equal(10, Position("D_bg").y);
		Run("drag demoCup 1.7 1.1", "wait 1.1");
		Assert.Equal(0, Alpha("heart5"));
		Assert.Equal(0, Position("D_bg").y);
		Assert.Equal(0, Time.timeScale);
		// The restart button reloads the level with every heart back.
		Run("tap restart", "wait 1.6");
		Assert.Equal(10, Position("D_bg").y);
		Assert.Equal(1, Alpha("heart1"));
		Assert.Equal("1", Text("timerText"));
	}

	[Fact]
	public void SeedsCannotBeTappedWithNoCupInTheMachine()
	{
		// With no cup in the machine the seeds ignore taps, so the machine keeps its off sprite.
		Run("load coffee", "wait 1.1", "tap cardmomSeed", "tap coffeSeed", "wait 1");
		Assert.Contains("The tap on cardmomSeed missed", output.ToString());
		Assert.Equal("coffee-mechine-off", GameObject.Find("machineBtn").GetComponent<tk2dSprite>().CurrentSprite.name);
	}

	[Fact]
	public void AnUnservedCustomerLosesPatienceAndLeaves()
	{
		// The sprite names checked below belong to char4, so the level reloads until char4 comes
		// first.
		do
			Run("load coffee");
		while (Script<CoffeeCharacterManager>().oChar != "char4");
		Run("wait 1.6");
		string customer = Script<CoffeeCharacterManager>().oChar;
		// At 16 s into the level the bar is at half and the sprite shows its second look. At 23 s
		// it shows the third. At 33.6 s the customer has walked off to x 6 and the next one counts
		// as 2/20.
		Run("wait 14.4");
		Assert.Equal(0.5f, GameObject.Find(customer).transform.GetChild(2).GetChild(0).localScale.x, 2);
		Assert.Equal("c.4.2", GameObject.Find(customer).GetComponent<tk2dSprite>().CurrentSprite.name);
		Run("wait 7");
		Assert.Equal("c.4.3", GameObject.Find(customer).GetComponent<tk2dSprite>().CurrentSprite.name);
		Run("wait 10.6");
		Assert.Equal(6, Position(customer).x);
		Assert.Equal("2/20", Text("customerText"));
	}

	void CookAndServe(bool drinkFirst)
	{
		FastFoodCharacterManager order = Script<FastFoodCharacterManager>();
		// A burger name starting with "burgure" means a burger, and any other name means a hot
		// dog. A name ending in 1 wants onion, and any other wants tomato.
		bool burger = order.oburger.StartsWith("burgure");
		string glass = order.oDrink == "cola-drink" ? "Glass1" : "Glass2";
		Run("tap " + (glass == "Glass1" ? "colaBtn" : "orangeBtn"));
		// Either food cooks for 4.1 s before it can be dragged onto its bun.
		if (burger)
			Run("tap MeatBall", "wait 4.1", "drag meat_ball 0.6 0", "tap bunBack", "tap salad", "tap bunTop");
		else
			Run("tap HotDog", "wait 4.1", "drag hotdog 0.6 0", "tap hotDogBun");
		Run("tap red", "tap yellow", "tap " + (order.oburger.EndsWith("1") ? "onion" : "tomato"));
		string[] serve = { "drag " + (burger ? "Zinger" : "Hotdog") + " 3 1", "drag " + glass + " 3 1" };
		// The coin stays hidden after the first item and shows only once both food and drink are
		// served, in either order.
		Run(serve[drinkFirst ? 1 : 0]);
		Assert.Equal(0, Alpha("coin"));
		Run(serve[drinkFirst ? 0 : 1]);
		Assert.Equal(1, Alpha("coin"));
		// The 3.6 s lets the next customer walk in.
		Run("tap coin", "wait 3.6");
	}

	[Fact]
	public void FastFoodIsBuiltToOrderAndPaidWhicheverComesFirst()
	{
		Run("load fastfood", "wait 1.6");
		CookAndServe(false);
		Assert.Equal("2/20", Text("customerText"));
		CookAndServe(true);
		Assert.Equal("3/20", Text("customerText"));
		CookAndServe(false);
		// Three paid orders at 100 each, with no heart lost.
		Assert.Equal(300, Coins);
		Assert.Equal(1, Alpha("heart1"));
	}

	[Fact]
	public void FastFoodMissesCostHeartsAndFiveEndTheRound()
	{
		Run("load fastfood", "wait 1.6");
		for (int miss = 1; miss <= 5; miss++)
		{
			// An empty glass dragged to the customer is a miss. Unlike coffee, the first miss
			// already hides heart1, and the fifth ends the round 1 s later.
			Run("drag Glass1 2.1 0.1", "wait 1.1");
			Assert.Equal(0, Alpha("heart" + miss));
			Assert.True(Cursor.visible);
		}
		Run("wait 1");
		Assert.Equal(0, Position("D_bg").y);
		Assert.Equal(0, Time.timeScale);
	}

	void Scoop(string flavour, char glass)
	{
		IcecreamCharacterManager order = Script<IcecreamCharacterManager>();
		// The toppings and wafer follow the order, while the flavour and glass come from the
		// caller so that a test can serve them wrong.
		Run("tap " + flavour, "tap scoopBtn", "tap " + order.oFruit + "Btn", "tap " + order.oDryFruit + "Btn", "tap " + (order.oSrpinkleBerry == "berry" ? "berryBtn" : "sprinkleBtn"));
		// Dragging upper to (5.1, 0) serves the dish.
		Run("tap " + (order.oVafor == "wafer-1" ? "star" : "vafor"), "tap glass" + glass, "drag upper 5.1 0");
	}

	[Fact]
	public void IceCreamIsMadeToOrderAndPaid()
	{
		Run("load icecream", "wait 1.6");
		IcecreamCharacterManager order = Script<IcecreamCharacterManager>();
		// The customer being served is the one already on screen, left of x 5.
		string served = System.Array.Find(new[] { "char1", "char2", "char3", "char4" }, c => Position(c).x < 5);
		// An order of "vanilla-scoop" gives the flavour "vanilla". The glass button is the
		// character at index 5 of the order's glass, for example '1' for "bowl-1".
		Scoop(order.oIceCream.Split('-')[0], order.oGlass[5]);
		Assert.Equal(1, Alpha("coinBtn"));
		Run("tap coinBtn", "wait 2.5");
		Assert.InRange(GameObject.Find(served).transform.GetChild(2).GetChild(0).localScale.x, 0.95f, 1);
		Run("wait 1.1");
		Assert.Equal(100, Coins);
		Assert.Equal("2/20", Text("customerText"));
	}

	[Fact]
	public void IceCreamMissesCostHeartsAndFiveEndTheRound()
	{
		Run("load icecream", "wait 1.6");
		IcecreamCharacterManager order = Script<IcecreamCharacterManager>();
		// Serving the other flavour in the other glass makes the first miss.
		Scoop(order.oIceCream == "vanilla-scoop" ? "chocolate" : "vanilla", order.oGlass == "bowl-1" ? '2' : '1');
		for (int miss = 1; miss <= 5; miss++)
		{
			// Each later miss serves the same wrong dish again after 0.6 s.
			if (miss > 1)
				Run("wait 0.6", "drag upper 5.1 0");
			Assert.Equal(0, Alpha("heart" + miss));
			Assert.True(Cursor.visible);
		}
		Run("wait 1.1");
		Assert.Equal(0, Position("D_bg").y);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void ARightBowlWithAWrongScoopIsAMiss()
	{
		do
			Run("load icecream");
		while (Script<IcecreamCharacterManager>().oGlass.Length > "bowl-1".Length);
		IcecreamCharacterManager order = Script<IcecreamCharacterManager>();
		Run("wait 1.6");
		Scoop(order.oIceCream == "vanilla-scoop" ? "chocolate" : "vanilla", order.oGlass[5]);
		// A right glass does not make up for a wrong flavour: no coin shows and heart1 goes.
		Assert.Equal(0, Alpha("coinBtn"));
		Assert.Equal(0, Alpha("heart1"));
	}
}
