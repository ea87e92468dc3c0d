/*
 * Drives the motorcycle and city menus with simulated taps and timed frame advances, checking
 * prices, purchases, the money balance and scene changes. Each test seeds money, then reads
 * results from Controller fields, PlayerPrefs and the current level. The last test boots twice
 * over one prefs file to check that a purchase persists.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class SelectTests : GameTest
{
	[Fact]
	public void PlayLeadsToTheMotorcycleSelectWhereOneIsBoughtAndChosen ()
	{
		Menu (("TotalMoney", 25000));
		User.Tap ("ButtonPlay");
		Assert.Equal (1, Count ("BackGroundLoadingSelect(Clone)"));
		// Play shows a loading overlay first, and by 1.1 seconds the select scene has loaded.
		Engine.Advance (1.1f);
		Assert.Equal ("MenuSelect", Engine.Level);
		User.Tap ("ButtonMotoNext");
		Engine.Advance (Engine.FrameLength);
		Assert.Equal ("$ 20000", GameObject.Find ("MotoPrice").GetComponent<GUIText> ().text);
		User.Tap ("ButtonBuy");
		// The second motorcycle costs 20000, so 25000 leaves 5000, both in memory and under
		// TotalMoney.
		Assert.Equal (5000, Controller.totalMoney);
		Assert.Equal (1, PlayerPrefs.GetInt ("Moto02"));
		Assert.Equal (5000, PlayerPrefs.GetInt ("TotalMoney"));
		Assert.Equal ("MenuSelect", Engine.Level);
		Engine.Advance (Engine.FrameLength);
		User.Tap ("ButtonPlayMenuSelect");
		Assert.Equal ("MenuLocation", Engine.Level);
	}

	[Fact]
	public void BuyNeedsTheMoneyAndTheArrowsStopAtTheEnds ()
	{
		Menu (("TotalMoney", 20000));
		Engine.Load ("MenuSelect");
		User.Tap ("ButtonMotoPrevious");
		// Previous on the first motorcycle keeps the index at 1.
		Assert.Equal (1, Controller.moto);
		User.Tap ("ButtonMotoNext");
		User.Tap ("ButtonMotoNext");
		User.Tap ("ButtonBuy");
		// With 20000 the third motorcycle can't be bought: two taps still show only one warning
		// and change nothing.
		User.Tap ("ButtonBuy");
		Assert.Equal (1, Count ("NotEnoughMoney"));
		Assert.Equal (0, Controller.moto03);
		Assert.Equal (20000, Controller.totalMoney);
		Engine.Advance (2);
		Assert.Equal (0, Count ("NotEnoughMoney"));

		User.Tap ("ButtonMotoPrevious");
		User.Tap ("ButtonBuy");
		Engine.Advance (Engine.FrameLength);
		Assert.Equal (1, Controller.moto02);
		Assert.Equal (0, Controller.totalMoney);
		Assert.Equal (0, Count ("NotEnoughMoney") + Count ("NotEnoughMoney(Clone)"));

		// Five taps from motorcycle 2 would reach 7, but the index stops at 5.
		for (int i = 0; i < 5; i++)
			User.Tap ("ButtonMotoNext");
		Assert.Equal (5, Controller.moto);
	}

	[Fact]
	public void AnOwnedCityLoadsAndABoughtOneLosesItsPrice ()
	{
		Menu (("TotalMoney", 20000));
		Engine.Load ("MenuLocation");
		Engine.Advance (Engine.FrameLength);
		GUIText price = GameObject.Find ("City02Price").GetComponent<GUIText> ();
		Assert.True (price.enabled);
		User.Tap ("ButtonCity02");
		// A city that isn't owned yet doesn't load when tapped.
		Engine.Advance (1.1f);
		Assert.Equal ("MenuLocation", Engine.Level);

		User.Tap ("City02ButtonBuy");
		Assert.Equal (1, PlayerPrefs.GetInt ("City02"));
		Assert.Equal (0, PlayerPrefs.GetInt ("TotalMoney"));
		Assert.False (price.enabled);
		User.Tap ("ButtonCity02");
		Assert.Equal (2, Controller.city);
		Assert.Equal (1, Count ("BackGroundLoading(Clone)"));
		// The city scene loads after a delay of between 0.9 and 1.1 seconds.
		Engine.Advance (0.9f);
		Assert.Equal ("MenuLocation", Engine.Level);
		Engine.Advance (0.2f);
		Assert.Equal ("City02", Engine.Level);
	}

	[Fact]
	public void BuyingCityThreeIsStillPaidAfterARestart ()
	{
		string saved = Path.GetTempFileName ();
		Boot ();
		Engine.UsePrefsFile (saved);
		PlayerPrefs.SetInt ("TotalMoney", 45000);
		Engine.Advance (3.1f);
		Engine.Load ("MenuLocation");
		Engine.Advance (Engine.FrameLength);
		User.Tap ("City03ButtonBuy");
		// City 3 costs 40000 here, since 45000 minus 40000 leaves 5000.
		Assert.Equal (5000, Controller.totalMoney);

		// Booting again over the same prefs file restores the saved money and city.
		Boot ();
		Engine.UsePrefsFile (saved);
		Engine.Advance (Engine.FrameLength);
		Assert.Equal (5000, Controller.totalMoney);
		Assert.Equal (1, Controller.city03);
		File.Delete (saved);
	}
}
