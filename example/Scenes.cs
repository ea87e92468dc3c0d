// The host's part, as the engine would load the game's scenes: builds each scene and the prefabs that the
// scripts instantiate, in code, and turns a user's taps, holds and swipes into input. Art and sound are
// blank, named placeholders. The example and the tests both load the game through this file.
using UnityEngine;

public static class Scenes
{
	public static GameObject[] cars = new GameObject[8], coins = new GameObject[4];
	public static GameObject fuelCan, showAds;

	public static void Register ()
	{
		GameObject mobileCore = Prefab (Make ("mobileCoreShowInterstitial"));
		mobileCore.AddComponent<MobileCoreInterstitial> ();
		mobileCore.AddComponent<AdsPauseGame> ();
		// The ad stand-in closes at once, so the game's time comes back in the same frame.
		Make ("mobileCoreClosed", 0, 0, 0, mobileCore).AddComponent<AdsResumeGame> ();
		showAds = Prefab (Make ("ShowAds"));
		showAds.AddComponent<ShowAds> ().mobileCoreShowInterstitial = mobileCore;
		GameObject loading = Overlay ("BackGroundLoading", typeof (BackGroundLoading));
		GameObject notEnoughMoney = Prefab (Button<MessageNotEnoughMoney> ("NotEnoughMoney", 0.5f, 0.5f).gameObject);

		Engine.Levels ["Boot"] = () => {
			GameObject controller = Make ("Controller");
			controller.AddComponent<Controller> ();
			controller.AddComponent<AudioSource> ().Play ();
			Make ("RefreshAds").AddComponent<RefreshAds> ();
		};

		GameObject select = Overlay ("BackGroundLoadingSelect", typeof (BackGroundLoadingSelect));
		GameObject question = Prefab (Make ("QuestionExit"));
		Button<Question_Exit_Frame> ("Question_Exit_Frame", 0.5f, 0.5f, question).guiTexture.pixelInset = new Rect (-150, -100, 300, 200);
		Button<Question_Exit_Download> ("Question_Exit_Download", 0.35f, 0.45f, question);
		Button<Question_Exit_Exit> ("Question_Exit_Exit", 0.65f, 0.45f, question);
		Engine.Levels ["MenuMain"] = () => {
			Button<ButtonPlay> ("ButtonPlay", 0.5f, 0.6f).backGroundLoading = select;
			Button<ButtonMusic> ("ButtonMusic", 0.2f, 0.15f);
			Button<ButtonMusicNo> ("ButtonMusicNo", 0.2f, 0.15f);
			Button<ButtonVolumeLess> ("ButtonVolumeLess", 0.4f, 0.15f);
			Button<ButtonVolumeMore> ("ButtonVolumeMore", 0.6f, 0.15f);
			Button<ButtonExit> ("ButtonExit", 0.8f, 0.15f).questionExit = question;
			Button<ButtonFaceBook> ("ButtonFaceBook", 0.3f, 0.35f);
			Button<ButtonMoreApps> ("ButtonMoreApps", 0.7f, 0.35f);
		};

		Engine.Levels ["MenuSelect"] = () => {
			Button<ButtonMotoPrevious> ("ButtonMotoPrevious", 0.15f, 0.5f);
			Button<ButtonMotoNext> ("ButtonMotoNext", 0.85f, 0.5f);
			// Play comes first, so it is not reached by the tap that buys its motorcycle.
			Button<ButtonPlayMenuSelect> ("ButtonPlayMenuSelect", 0.86f, 0.2f);
			ButtonBuy buy = Button<ButtonBuy> ("ButtonBuy", 0.86f, 0.2f);
			buy.notEnoughMoney = notEnoughMoney;
			Label<MotoPriceController> ("MotoPrice", 0.86f, 0.3f).locker = buy.gameObject;
		};

		Engine.Levels ["MenuLocation"] = () => {
			Button<ButtonCity01> ("ButtonCity01", 0.6f, 0.8f).backGroundLoading = loading;
			Button<ButtonCity02> ("ButtonCity02", 0.6f, 0.6f).backGroundLoading = loading;
			Button<ButtonCity03> ("ButtonCity03", 0.6f, 0.4f).backGroundLoading = loading;
			Button<ButtonCity04> ("ButtonCity04", 0.6f, 0.2f).backGroundLoading = loading;
			Button<City02ButtonBuy> ("City02ButtonBuy", 0.8f, 0.6f).notEnoughMoney = notEnoughMoney;
			Button<City03ButtonBuy> ("City03ButtonBuy", 0.38f, 0.4f).notEnoughMoney = notEnoughMoney;
			Button<City04ButtonBuy> ("City04ButtonBuy", 0.8f, 0.2f).notEnoughMoney = notEnoughMoney;
			Label<City02PriceController> ("City02Price", 0.8f, 0.52f);
			Label<City03PriceController> ("City03Price", 0.38f, 0.32f);
			Label<City04PriceController> ("City04Price", 0.8f, 0.12f);
		};

		Race (loading);
	}

	static void Race (GameObject loading)
	{
		for (int i = 0; i < cars.Length; i++) {
			cars [i] = Prefab (Make ("Car0" + (i + 1)));
			cars [i].AddComponent<Cars> ();
			cars [i].AddComponent<AudioSource> ();
			cars [i].AddComponent<Collider> ().size = new Vector3 (0.4f, 1, 2);
			GameObject detector = Make ("OverTakeDetector", 0, 0, 1.5f, cars [i]);
			detector.AddComponent<OverTakeDetector> ();
			detector.AddComponent<AudioSource> ();
			detector.AddComponent<Collider> ().size = new Vector3 (2.4f, 1, 0.5f);
		}
		for (int i = 0; i < coins.Length; i++)
			coins [i] = PickUp ("Coin0" + (i + 1), "Money");
		fuelCan = PickUp ("FuelCan", "Fuel");

		GameObject table = Prefab (Make ("ScoreTable"));
		GameObject newHighScore = Prefab (Make ("NewHighScore"));
		newHighScore.AddComponent<GUIText> ().text = "New High Score!";
		Label<ScoreTableTotal> ("ScoreTableTotal", 0.5f, 0.7f, table).newHighScore = newHighScore;
		Label<ScoreTableDistance> ("ScoreTableDistance", 0.5f, 0.6f, table);
		Label<ScoreTableScore> ("ScoreTableScore", 0.5f, 0.55f, table);
		Label<ScoreTableRecord> ("ScoreTableRecord", 0.5f, 0.5f, table);
		Label<ScoreTableTotalMoney> ("ScoreTableTotalMoney", 0.5f, 0.45f, table);
		ButtonRestart restart = Button<ButtonRestart> ("ButtonRestart", 0.3f, 0.2f, table);
		restart.ShowAds = showAds;
		restart.backGroundLoading = loading;
		ButtonHome home = Button<ButtonHome> ("ButtonHome", 0.7f, 0.2f, table);
		home.ShowAds = showAds;
		home.backGroundLoadingHome = Overlay ("BackGroundLoadingHome", typeof (BackGroundLoadingHome));
		Button<ScoreTableButtonRanking> ("ScoreTableButtonRanking", 0.5f, 0.32f, table);

		GameObject overTake = Prefab (Make ("OverTake"));
		overTake.AddComponent<OverTake> ();
		GameObject[] riders = new GameObject[5];
		for (int i = 0; i < riders.Length; i++)
			riders [i] = Moto (i + 1, table, overTake);
		GameObject pauseOverlay = Overlay ("BackGroundPause", null);

		foreach (int city in new [] { 1, 2, 3, 4 }) {
			GameObject[] sections = new GameObject[3];
			for (int i = 0; i < sections.Length; i++)
				sections [i] = Prefab (Section (city));
			for (int i = 0; i < sections.Length; i++)
				Link (sections [i], sections [(i + 1) % 3], sections [(i + 2) % 3]);
			Engine.Levels ["City0" + city] = () => {
				GameObject game = Make ("GamePlayController");
				game.AddComponent<GamePlayController> ();
				game.AddComponent<GamePlayStart> ();
				PlayerEmitter emitter = Make ("PlayerEmitter").AddComponent<PlayerEmitter> ();
				emitter.player01 = riders [0];
				emitter.player02 = riders [1];
				emitter.player03 = riders [2];
				emitter.player04 = riders [3];
				emitter.player05 = riders [4];
				Hud (pauseOverlay);
				Link (Section (city), sections [0], sections [1]);
				Spawners (city);
			};
		}
	}

	static GameObject Moto (int number, GameObject table, GameObject overTake)
	{
		GameObject root = Prefab (Make ("Moto0" + number));
		GameObject player = Make ("Player", 0, 0, 0, root);
		player.tag = "Player";
		Player ride = player.AddComponent<Player> ();
		ride.superMoto = new AudioClip { name = "superMoto" };
		player.AddComponent<AudioSource> ();
		player.AddComponent<Collider> ().size = new Vector3 (0.4f, 1, 1);
		GameObject rider = Make ("Rider", 0, 0.5f, 0, player);
		PlayerObject playerObject = rider.AddComponent<PlayerObject> ();
		playerObject.playerFall = new AnimationClip { name = "Fall" };
		playerObject.scoreTable = table;
		playerObject.overTake = overTake;
		rider.AddComponent<AudioSource> ();
		rider.AddComponent<Animation> ();
		Make ("PlayerShadow", 0, 0, 0, player).AddComponent<PlayerShadow> ();
		PlayerHandle handle = Make ("Handlebar", 0, 0.8f, 0.5f, player).AddComponent<PlayerHandle> ();
		handle.leftWheel = Make ("LeftWheel", 0, 0, 0.7f, player);
		handle.rightWheel = Make ("RightWheel", 0, 0, -0.7f, player);
		GameObject camera = Make ("Camera", 0, 5, -10, root);
		camera.AddComponent<CameraRun> ();
		camera.AddComponent<SmoothFollow> ().target = player.transform;
		return root;
	}

	static void Hud (GameObject pauseOverlay)
	{
		Label<DistanceController> ("Distance", 0.3f, 0.95f);
		Label<MoneyController> ("Money", 0.6f, 0.95f);
		Label<Animation> ("HighSpeedScore", 0.5f, 0.85f);
		TurboMoney turbo = Label<TurboMoney> ("TurboMoney", 0.5f, 0.8f);
		turbo.gameObject.AddComponent<Animation> ();
		turbo.tMoneyShow = turbo.highSpeedShow = new AnimationClip { name = "Show" };
		turbo.tMoneyHide = turbo.highSpeedHide = new AnimationClip { name = "Hide" };
		Make ("FuelController", 0.35f, 0, 0, Make ("FuelBar", 0.1f, 0.9f)).AddComponent<FuelController> ();
		Label<MessageLowFuel> ("MessageLowFuel", -0.32f, 0.5f).guiText.text = "Low fuel";
		Pause pause = Button<Pause> ("Pause", 0.92f, 0.95f);
		pause.backGroundPause = pauseOverlay;
		pause.ShowAds = showAds;
		// The menu's buttons, in GUI pixels from the top: Menu at screen y 400..500, Continue at 250..350.
		pause.positionXMenu = pause.positionXContinue = 40;
		pause.positionYMenu = 300;
		pause.positionYContinue = 450;
		pause.sizeYMenu = pause.sizeYContinue = 100;
	}

	static GameObject Section (int city)
	{
		GameObject section = Make ("Section");
		GameObject creator = Make ("CityCreator", 0, 0, 20, section);
		creator.AddComponent<Collider> ().size = new Vector3 (20, 10, 1);
		creator.AddComponent<CityCreator> ();
		GameObject destructor = Make ("CityDestructor", 0, 0, 0, section);
		destructor.AddComponent<Collider> ().size = new Vector3 (20, 10, 80);
		destructor.AddComponent<CityDestructor> ();
		Make ("Building", 3, 0, 0, section).AddComponent<FlipObject> ();
		Make ("Sign", 0, 0, 30, section).AddComponent<CenterObject> ().centerPosition = 4;
		GameObject pedestrian = Make ("Pedestrian", 5, 0, 10, section);
		pedestrian.AddComponent<RagDoll> ();
		Make ("Bone", 0, 1, 0, pedestrian).AddComponent<Rigidbody> ();
		if (city == 1)
			return section;
		GameObject strip = Make ("LaneSetA", -0.5f, 0, 0, section);
		strip.tag = "LaneSetA";
		strip.AddComponent<Collider> ().size = new Vector3 (1, 10, 80);
		CarsEmitterParent02 three = Make ("CarsEmitterParent02", 0, 0, -10, section).AddComponent<CarsEmitterParent02> ();
		three.position01 = -0.4f;
		three.position02 = 0.26f;
		three.position03 = 0.93f;
		CarsEmitterParent03 two = Make ("CarsEmitterParent03", 0, 0, 15, section).AddComponent<CarsEmitterParent03> ();
		two.position01 = 0.26f;
		two.position02 = 0.93f;
		foreach (Component parent in new Component[] { three, two }) {
			CarsEmitterChild child = Make ("CarsEmitterChild", 0, 0, 0, parent.gameObject).AddComponent<CarsEmitterChild> ();
			child.vehicles = cars;
			child.objectQTY = cars.Length;
		}
		return section;
	}

	static void Link (GameObject section, GameObject city, GameObject city2)
	{
		CityCreator creator = section.transform.GetComponentsInChildren<CityCreator> () [0];
		creator.city = city;
		creator.city2 = city2;
	}

	static void Spawners (int city)
	{
		GameObject money = Make ("MoneyEmitter");
		money.AddComponent<MoneyEmitter> ().money = coins;
		GameObject fuel = Make ("FuelEmitter");
		ObjectsEmitter fuelEmitter = fuel.AddComponent<ObjectsEmitter> ();
		fuelEmitter.@object = new [] { fuelCan };
		fuelEmitter.Interval01 = 10;
		fuelEmitter.Interval02 = 15;
		if (city == 1) {
			Lanes (money.AddComponent<MoneyEmitterHolderCity01> ());
			Lanes (fuel.AddComponent<FuelEmitterHolderCity01> ());
			GameObject traffic = Make ("CarsEmitter");
			Lanes (traffic.AddComponent<CarsEmitterHolderAAAA> ());
			traffic.AddComponent<CarsEmitterAAAA> ().vehicles = cars;
			GameObject objects = Make ("ObjectsEmitter");
			Lanes (objects.AddComponent<ObjectsEmitterHolder> ()).distanceFromPlayer = 40;
			ObjectsEmitter coinEmitter = objects.AddComponent<ObjectsEmitter> ();
			coinEmitter.@object = coins;
			coinEmitter.objectQTY = coins.Length;
			coinEmitter.Interval01 = 3;
			coinEmitter.Interval02 = 5;
			return;
		}
		money.AddComponent<MoneyEmitterHolderCity02> ();
		fuel.AddComponent<FuelEmitterHolderCity02> ();
		// The holder follows the money holder's z; its emitters ride on it, one a lane.
		GameObject holder = Make ("CarsEmitterHolder");
		holder.AddComponent<LaneSet> ().laneSet = money;
		float[] lanes = city == 2 ? new [] { -0.4f, 0.26f, 0.93f } : city == 3 ? new [] { -0.6f, -0.2f, 0.6f } : new [] { -0.6f, -0.2f, 0.3f, 0.9f };
		foreach (float x in lanes) {
			GameObject lane = Make ("CarsEmitter", x, 0, 0, holder);
			if (city == 2)
				lane.AddComponent<CarsEmitterBAA> ().vehicles = cars;
			if (city == 3)
				lane.AddComponent<CarsEmitterBBA> ().vehicles = cars;
			if (city == 4)
				lane.AddComponent<CarsEmitterBBAA> ().vehicles = cars;
		}
		holder.AddComponent (city == 2 ? typeof (CarsEmitterHolderBAA) : city == 3 ? typeof (CarsEmitterHolderBBA) : typeof (CarsEmitterHolderBBAA));
	}

	// The four lanes of City01's road.
	static T Lanes<T> (T holder) where T : Component
	{
		foreach (string field in new [] { "position01", "position02", "position03", "position04" })
			typeof (T).GetField (field).SetValue (holder, -1.5f + 1.0f * (field [9] - '1'));
		return holder;
	}

	static GameObject PickUp (string name, string message)
	{
		GameObject item = Prefab (Make (name));
		item.AddComponent<PickUp> ().message = message;
		item.AddComponent<Collider> ().size = new Vector3 (0.5f, 1, 0.5f);
		item.AddComponent<RotateObjects> ();
		item.AddComponent<DestroyAfterSurpass> ();
		return item;
	}

	static GameObject Make (string name, float x = 0, float y = 0, float z = 0, GameObject parent = null)
	{
		GameObject go = new GameObject (name);
		if (parent != null)
			go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3 (x, y, z);
		return go;
	}

	static GameObject Prefab (GameObject go)
	{
		return Engine.Prefab (go);
	}

	// A button: a blank texture with a sound, where a tap can reach it.
	static T Button<T> (string name, float x, float y, GameObject parent = null) where T : Component, new ()
	{
		GameObject go = Make (name, x, y, 0, parent);
		GUITexture texture = go.AddComponent<GUITexture> ();
		texture.texture = new Texture2D { name = name };
		texture.pixelInset = new Rect (-40, -30, 80, 60);
		go.AddComponent<AudioSource> ();
		return go.AddComponent<T> ();
	}

	static T Label<T> (string name, float x, float y, GameObject parent = null) where T : Component, new ()
	{
		GameObject go = Make (name, x, y, 0, parent);
		go.AddComponent<GUIText> ();
		return go.AddComponent<T> ();
	}

	// A full-screen picture with its script, kept as a prefab.
	static GameObject Overlay (string name, System.Type script)
	{
		GameObject go = Prefab (Make (name, 0.5f, 0.5f));
		go.AddComponent<GUITexture> ().pixelInset = new Rect (-240, -400, 480, 800);
		if (script != null)
			go.AddComponent (script);
		return go;
	}
}

// A user's input: a tap is a finger down for a frame and up the next, on the touch screen and the mouse.
public static class User
{
	public static void Tap (string name)
	{
		Vector2 centre = Centre (GameObject.Find (name).GetComponent<GUITexture> ());
		Touch (centre.x, centre.y);
	}

	// A button's middle, in screen pixels: where a tap on it lands.
	public static Vector2 Centre (GUITexture button)
	{
		Rect inset = button.pixelInset;
		Vector3 at = button.transform.position;
		return new Vector2 (at.x * Screen.width + inset.x + inset.width / 2, at.y * Screen.height + inset.y + inset.height / 2);
	}

	public static void Touch (float x, float y)
	{
		Engine.Pointer (true, x, y);
		Engine.Advance (Engine.FrameLength);
		Engine.Pointer (false, x, y);
		Engine.Advance (Engine.FrameLength);
	}

	// Holding the screen, away from the buttons.
	public static void Hold (bool down)
	{
		Engine.Pointer (down, 240, 100);
		Engine.Advance (Engine.FrameLength);
	}

	public static void Swipe (float dy)
	{
		Engine.Pointer (true, 240, 400);
		Engine.Advance (Engine.FrameLength);
		Engine.Pointer (true, 240, 400 + dy);
		Engine.Advance (Engine.FrameLength);
		Engine.Pointer (false, 240, 400 + dy);
		Engine.Advance (Engine.FrameLength);
	}

	public static void Key (KeyCode key)
	{
		Engine.Key (key);
		Engine.Advance (Engine.FrameLength);
	}
}
