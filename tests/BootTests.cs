/*
 * Boots from a saved game and checks that Controller loads its values, that one Chartboost load is
 * recorded, that MenuMain opens within 3 s, and that GameEnd leaves a city for MenuMain between
 * 2.9 and 3.1 s later.
 */
using UnityEngine;
using Xunit;

public class BootTests : GameTest
{
	[Fact]
	public void BootLoadsTheSavedGameAndOpensTheMenu ()
	{
		Boot (("TotalMoney", 500), ("City02", 1));
		Engine.Advance (Engine.FrameLength);
		Assert.Equal (500, Controller.totalMoney);
		Assert.Equal (1, Controller.city02);
		Assert.Single (Engine.Events, "Chartboost LoadInterstitialAd");
		Engine.Advance (3);
		Assert.Equal ("MenuMain", Engine.Level);
		Controller controller = GameObject.Find ("Controller").GetComponent<Controller> ();
		Assert.NotNull (controller);

		Engine.Load ("City01");
		controller.StartCoroutine (controller.GameEnd ());
		Engine.Advance (2.9f);
		Assert.Equal ("City01", Engine.Level);
		Engine.Advance (0.2f);
		Assert.Equal ("MenuMain", Engine.Level);
	}
}
