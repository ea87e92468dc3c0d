/*
 * Races through City01 and City02 with the engine's tilt, pointer and clock controls, checking the
 * start wait, boost and steering limits, overtakes, crashes, lane changes, pickups, the HUD, road
 * sections, pause, the score table and when spawners stop. Several tests set Controller statics or
 * the fuel gauge's local x directly, then read the effect after a timed advance.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class RaceTests : GameTest
{
	// Rides to the left edge of City01's road, beside the traffic, coins and fuel.
	static void Aside ()
	{
		Engine.Tilt (1);
		Engine.Advance (0.5f);
		Engine.Tilt (0);
		Engine.Advance (Engine.FrameLength);
	}

	static GameObject[] Spawned ()
	{
		return Engine.Scene.Where (go => go.name.StartsWith ("Car0") || go.name.StartsWith ("Coin0") || go.name.StartsWith ("FuelCan")).ToArray ();
	}

	[Fact]
	public void TheRaceBecomesPlayableAfterTheStartWait ()
	{
		Menu ();
		Controller.moto = 3;
		Engine.Load ("City01");
		Engine.Tilt (0.5f);
		// At 2.9 s the start wait is not over: canPlay is false and the 0.5 tilt has not moved the
		// ride.
		Engine.Advance (2.9f);
		Assert.Contains ("AdMob LoadInterstitialAd", Engine.Events);
		Assert.NotNull (GameObject.Find ("Moto03(Clone)"));
		Assert.False (Controller.canPlay);
		Assert.Equal (0, Player.position.x);
		Assert.Equal (Player.position.z - 10, GameObject.Find ("Camera").transform.position.z, 1);

		Engine.Advance (0.2f);
		Assert.True (Controller.canPlay);
		Assert.True (Player.position.x < -0.2f);
		Engine.Advance (1.5f);
		Assert.Contains (Engine.Scene, go => go.name.StartsWith ("Car0") && go.transform.position.z > Player.position.z + 30);
	}

	[Fact]
	public void RidingBoostsWhileHeldAndSteersByTiltWithinTheRoad ()
	{
		Race ();
		float z = Player.position.z;
		Engine.Advance (0.5f);
		float plain = Player.position.z - z;
		// Holding the pointer boosts; over half a second it must add more than 2 units to the
		// unboosted distance.
		Engine.Pointer (true, 240, 100);
		z = Player.position.z;
		Engine.Advance (0.5f);
		Assert.True (Player.position.z - z > plain + 2);
		Engine.Pointer (false, 240, 100);

		Engine.Tilt (-0.2f);
		Engine.Advance (0.5f);
		// A tilt of -0.2 reaches x 1.5 in half a second, then the ride stops between 2.0 and 2.3.
		Assert.Equal (1.5f, Player.position.x, 1);
		Assert.NotEqual (0, GameObject.Find ("LeftWheel").transform.rotation.y);
		Engine.Advance (1);
		Assert.InRange (Player.position.x, 2.0f, 2.3f);
	}

	[Fact]
	public void CarsCrashTheRiderAndGiveMoneyWhenPassed ()
	{
		Race ();
		// One unit to the side and 3 ahead the car is passed, not hit: 50 money and an OverTake
		// object.
		GameObject passed = Spawn (Scenes.cars [0], 1, 3);
		Engine.Advance (0.5f);
		Assert.Equal (50, Controller.money);
		Assert.NotNull (GameObject.Find ("OverTake(Clone)"));
		Engine.Advance (0.5f);
		Assert.False (passed);

		// Straight ahead the car hits the rider; the score table waits over a second and the money
		// stays 50.
		Spawn (Scenes.cars [1], 0, 3);
		Engine.Advance (0.4f);
		Assert.True (Controller.playerCrashed);
		Assert.Null (GameObject.Find ("PlayerShadow"));
		Assert.Null (GameObject.Find ("ScoreTable(Clone)"));
		Engine.Advance (1);
		Assert.NotNull (GameObject.Find ("ScoreTable(Clone)"));
		Assert.Equal (50, Controller.money);
	}

	[Fact]
	public void CarsChangeLaneAndTurnAgainAfterTheirWait ()
	{
		Race ();
		// Seed 5 fixes the stub generator so this car decides to turn left on its first frame.
		Random.seed = 5;
		Cars car = Spawn (Scenes.cars [0], 1, 150).GetComponent<Cars> ();
		Engine.Advance (Engine.FrameLength);
		Assert.True (car.turnLeft);
		float x = car.transform.position.x;
		Engine.Advance (1.3f);
		Assert.False (car.turnLeft);
		Assert.Equal (-0.78f, car.transform.position.x - x, 1);
		Engine.Advance (6);
		Assert.True (car.turnLeft || car.turnRight);
	}

	[Fact]
	public void CarsOnTheOncomingSideTurnRound ()
	{
		Race (2);
		Assert.Contains (Engine.Scene, go => go.name.StartsWith ("Car0") && go.transform.position.z > Player.position.z + 20);
		GameObject car = Spawn (Scenes.cars [2], 0, 20);
		// At x -0.4 the car must drive toward the rider, its z falling by more than 2 in half a
		// second.
		car.transform.position = new Vector3 (-0.4f, 0, car.transform.position.z);
		Engine.Advance (Engine.FrameLength);
		float z = car.transform.position.z;
		Engine.Advance (0.5f);
		Assert.True (car.transform.position.z < z - 2);
	}

	[Fact]
	public void CoinsAndFuelAreSpawnedAheadAndPickedUp ()
	{
		Race ();
		Engine.Advance (2);
		Assert.Contains (Engine.Scene, go => go.name.StartsWith ("Coin0") && go.transform.position.z > Player.position.z + 20 && go.transform.eulerAngles.y > 0);
		// The coin 2 units to the side is missed and later removed; the one straight ahead gives
		// 20 money.
		GameObject missed = Spawn (Scenes.coins [1], 2, 3);
		GameObject coin = Spawn (Scenes.coins [0], 0, 3);
		Engine.Advance (0.3f);
		Assert.Equal (20, Controller.money);
		Assert.False (coin);
		Engine.Advance (0.5f);
		Assert.False (missed);

		Transform gauge = GameObject.Find ("FuelController").transform;
		gauge.localPosition = new Vector3 (0.2f, 0, 0);
		Spawn (Scenes.fuelCan, 0, 3);
		Engine.Advance (0.3f);
		// A can adds 0.1 to the gauge's local x, 0.2 to 0.3, but the second stops at 0.35.
		Assert.Equal (0.3f, gauge.localPosition.x, 2);
		Spawn (Scenes.fuelCan, 0, 3);
		Engine.Advance (0.3f);
		Assert.Equal (0.35f, gauge.localPosition.x, 2);
	}

	[Fact]
	public void HudCountsDistanceTurboMoneyAndFuelUntilTheTankIsEmpty ()
	{
		Menu ();
		Engine.Load ("City01");
		Engine.Advance (3);
		Assert.Equal ("60.0 m", GameObject.Find ("Distance").GetComponent<GUIText> ().text);
		Engine.Advance (0.1f);
		Aside ();
		User.Hold (true);
		Engine.Advance (2.5f);
		Assert.Equal ("+$ 20.3", GameObject.Find ("TurboMoney").GetComponent<GUIText> ().text);
		User.Hold (false);
		Assert.Equal (20, Controller.money);

		Transform gauge = GameObject.Find ("FuelController").transform;
		gauge.localPosition = new Vector3 (0.09f, 0, 0);
		Engine.Advance (Engine.FrameLength * 2);
		// Two frames after the gauge is set to 0.09 the low-fuel flag is on and its message sits
		// at x 0.5.
		Assert.True (Controller.lowFuel);
		Assert.Equal (0.5f, GameObject.Find ("MessageLowFuel").transform.position.x);
		Player ride = Player.GetComponent<Player> ();
		float speed = ride.speed;
		gauge.localPosition = new Vector3 (0.05f, 0, 0);
		Engine.Advance (3.9f);
		Assert.False (Controller.fuel);
		// At 0.05 the tank runs dry within 3.9 s and speed falls by over 7; the score table
		// follows soon after.
		Assert.True (ride.speed < speed - 7);
		Assert.Null (GameObject.Find ("ScoreTable(Clone)"));
		Engine.Advance (0.2f);
		Assert.NotNull (GameObject.Find ("ScoreTable(Clone)"));
	}

	[Fact]
	public void TheRoadGoesOnAheadAndIsRemovedBehind ()
	{
		Menu ();
		Engine.Load ("City01");
		Engine.Advance (0.9f);
		GameObject first = GameObject.Find ("Section"), creator = GameObject.Find ("CityCreator");
		Assert.Equal (4, GameObject.Find ("Sign").transform.position.x);
		Assert.True (GameObject.Find ("Bone").GetComponent<Rigidbody> ().isKinematic);
		Assert.Null (GameObject.Find ("Section(Clone)"));
		// Between 0.9 and 1.2 s the next section is placed at z 80, the creator removes itself and
		// the bone stops being kinematic.
		Engine.Advance (0.3f);
		Assert.Equal (80, GameObject.Find ("Section(Clone)").transform.position.z);
		Assert.False (creator);
		Assert.False (GameObject.Find ("Bone").GetComponent<Rigidbody> ().isKinematic);
		Engine.Advance (1.7f);
		Assert.True (first);
		Engine.Advance (0.4f);
		Assert.False (first);
	}

	[Fact]
	public void PauseStopsTimeAndSoundUntilContinueOrMenu ()
	{
		Race ();
		User.Tap ("Pause");
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (0, AudioListener.volume);
		Assert.NotNull (GameObject.Find ("BackGroundPause(Clone)"));
		float z = Player.position.z;
		Engine.Advance (1);
		Assert.Equal (z, Player.position.z);
		// A touch at (240, 300) resumes; later, with ad 2, one at (240, 450) goes to the menu with
		// a mobileCore interstitial.
		User.Touch (240, 300);
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (1, AudioListener.volume);
		Assert.Null (GameObject.Find ("BackGroundPause(Clone)"));

		Controller.ad = 2;
		User.Tap ("Pause");
		User.Touch (240, 450);
		Assert.Equal ("MenuMain", Engine.Level);
		Assert.Contains ("mobileCore ShowInterstitial", Engine.Events);
		Assert.Equal (1, Time.timeScale);
	}

	static void CrashWith (int money, float distance)
	{
		// Rides half a second, hits a car placed straight ahead, then overwrites money and
		// distance before the score table uses them.
		Engine.Advance (0.5f);
		Spawn (Scenes.cars [0], 0, 3);
		Engine.Advance (0.3f);
		Assert.True (Controller.playerCrashed);
		Controller.money = money;
		Controller.distance = distance;
		Engine.Advance (1.1f);
	}

	[Fact]
	public void ScoreTableAddsTheRunAndKeepsTheRecord ()
	{
		Menu (("TotalMoney", 1000), ("Record", 155));
		Engine.Load ("City01");
		CrashWith (100, 55.9f);
		// Total is money plus the distance's whole part: 100 + 55 gives 155, saved money becomes
		// 1000 + 155 = 1155, and the second run's 150 makes 1305.
		Assert.Equal (155, Controller.total);
		Assert.Equal (1155, PlayerPrefs.GetInt ("TotalMoney"));
		Assert.Equal ("$ 1155", GameObject.Find ("ScoreTableTotalMoney").GetComponent<GUIText> ().text);
		Engine.Advance (1.1f);
		// 155 only equals the saved record, yet the new-high-score banner appears.
		Assert.NotNull (GameObject.Find ("NewHighScore(Clone)"));

		User.Tap ("ButtonRestart");
		Engine.Advance (1.1f);
		Assert.Equal ("City01", Engine.Level);
		Assert.Null (GameObject.Find ("ScoreTable(Clone)"));
		CrashWith (100, 50);
		Engine.Advance (1.1f);
		Assert.Null (GameObject.Find ("NewHighScore(Clone)"));
		Assert.Equal (155, PlayerPrefs.GetInt ("Record"));
		Assert.Equal (1305, Controller.totalMoney);

		User.Tap ("ScoreTableButtonRanking");
		// The ranking button submits the record, 155, then shows the leaderboard; these are the
		// last two events.
		Assert.Equal (new [] { "Google Play Games SubmitScore LEADERBOARD_ID 155", "Google Play Games ShowLeaderboard LEADERBOARD_ID" }, Engine.Events.Skip (Engine.Events.Count - 2));
		User.Tap ("ButtonHome");
		Engine.Advance (2.9f);
		Assert.Equal ("City01", Engine.Level);
		Engine.Advance (0.2f);
		Assert.Equal ("MenuMain", Engine.Level);
	}

	[Fact]
	public void SpawnersStopOnceTheRiderCrashedOrTheTankIsEmpty ()
	{
		Race ();
		CrashWith (0, 0);
		GameObject[] before = Spawned ();
		Engine.Advance (3);
		// No car, coin or fuel can is created in the 3 s after the crash.
		Assert.Empty (Spawned ().Except (before));

		Race ();
		// Aside keeps the ride clear of traffic and pickups so only the empty tank stops the
		// spawners.
		Aside ();
		GameObject.Find ("FuelController").transform.localPosition = new Vector3 (0.05f, 0, 0);
		Engine.Advance (Engine.FrameLength);
		before = Spawned ();
		Engine.Advance (3);
		Assert.Empty (Spawned ().Except (before));
	}

	[Fact]
	public void TrafficGapsFollowTheSpeedBands ()
	{
		Race ();
		CarsEmitterAAAA emitter = GameObject.Find ("CarsEmitter").GetComponent<CarsEmitterAAAA> ();
		foreach (float[] band in new [] {
			new [] { 10f, 1f, 2f }, new [] { 25f, 0.9f, 1.8f }, new [] { 35f, 0.8f, 1.6f }, new [] { 30f, 0.8f, 1.6f },
			new [] { 45f, 0.7f, 1.4f }, new [] { 40f, 0.7f, 1.4f }, new [] { 0f, 0.7f, 1.4f } }) {
			Controller.speed = band [0];
			Engine.Advance (Engine.FrameLength);
			// Speeds of 30 and 35 share a band, as do 40 and 45, and 0 keeps the last band's 0.7
			// to 1.4.
			Assert.Equal (band [1], emitter.Interval01);
			Assert.Equal (band [2], emitter.Interval02);
		}
		User.Hold (true);
		// While held the gap lies within a third of the band; released, within the band itself.
		Assert.InRange (emitter.Interval, emitter.Interval01 / 3, emitter.Interval02 / 3);
		User.Hold (false);
		Assert.InRange (emitter.Interval, emitter.Interval01, emitter.Interval02);
	}
}
