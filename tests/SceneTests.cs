/*
 * Checks the scripts that move the player between levels and the ones that change the scene around
 * it. Levels are builder actions registered in Host.Scenes by name, and Load calls
 * Application.LoadLevel and then steps twice. Stats that must survive a change are written with
 * Stats and checked with AssertStats. Saving runs through the pause menu into PlayerPrefs keys
 * suffixed with the slot number, and loading runs from the title screen through a dream level back
 * to the saved level. The remaining tests cover teleports, fog, music, lights, skyboxes, texture
 * animation, cameras and physics props.
 */
using StandIn;
using UnityEngine;
using Xunit;
using static Level;

public class SceneTests : Game
{
	/// <summary>
	/// Writes the six values that carry across levels: hit points and hunger are floats, and the
	/// rest are ints.
	/// </summary>
	static void Stats(GameObject p, float hp, int meat, int goblets, int corruption, float hunger, int mood)
	{
		Get<HitPoints>(p).myHitpoints = hp;
		Get<GUICounter>(p).myMeatCount = meat;
		Get<GUICounter>(p).myGobletCount = goblets;
		Get<GUICounter>(p).myCorruption = corruption;
		Get<HungerScript>(p).myHungerGauge = hunger;
		Get<DepressionSystem>(p).myDepression = mood;
	}

	/// <summary>
	/// Compares all six values as boxed arrays so one failure shows every value. Because the
	/// parameters are typed, an int literal such as 3 passed for hit points boxes as a float and
	/// equals the stored float. An int boxed straight into the array would not be equal.
	/// </summary>
	static void AssertStats(GameObject p, float hp, int meat, int goblets, int corruption, float hunger, int mood)
	{
		Assert.Equal(new object[] { hp, meat, goblets, corruption, hunger, mood },
			new object[] { Get<HitPoints>(p).myHitpoints, Get<GUICounter>(p).myMeatCount, Get<GUICounter>(p).myGobletCount, Get<GUICounter>(p).myCorruption, Get<HungerScript>(p).myHungerGauge, Get<DepressionSystem>(p).myDepression });
	}

	static void Load(string level)
	{
		Application.LoadLevel(level);
		Host.Step(2);
	}

	[Fact]
	public void ExitSnapshotsThePlayerAndTheNextLevelRestoresIt()
	{
		GameObject cache = Prefab("VariableCache");
		cache.AddComponent<VariableCache>();
		cache.AddComponent<CarryToNewScene>();
		GameObject exit = null;
		Host.Scenes["introplain"] = () =>
		{
			Stats(Player(), 3.9f, 4, 2, 7, 400.5f, 30);
			Get<StartingVariableSet>(StartVars()).myCounterGraves = 2;
			ChangeScene c = (exit = Host.Make("Exit")).AddComponent<ChangeScene>();
			c.myLocation = 2;
			c.myStatCache = cache;
		};
		Host.Scenes["Hub1Revised"] = () =>
		{
			Player();
			StartingVariableSet s = Get<StartingVariableSet>(StartVars());
			s.myLastLocation1 = "Hub3";
			s.myStartPoint1 = Host.Make("From Hub3", "Untagged", 9, 0, 9);
			s.myLastLocation2 = "introplain";
			s.myStartPoint2 = Host.Make("From introplain", "Untagged", 5, 0, 5);
		};
		Load("introplain");
		// A rock touching the exit does nothing: no cache appears and the level stays introplain.
		Touch(exit, Host.Make("Rock"));
		Host.Step(1);
		Assert.Equal(0, Count("VariableCache"));
		Assert.Equal("introplain", Application.loadedLevelName);
		// When the player touches the exit, Hub1Revised loads. Hit points 3.9 and hunger 400.5
		// come back as 3 and 400, the grave counter carries over, and no cache is left. The player
		// stands at (5, 0, 5), the start point paired with introplain, not at Hub3's (9, 0, 9).
		Touch(exit, GameObject.FindWithTag("Player"));
		Host.Step(2);
		Assert.Equal("Hub1Revised", Application.loadedLevelName);
		GameObject p = GameObject.FindWithTag("Player");
		AssertStats(p, 3, 4, 2, 7, 400, 30);
		Assert.Equal(2, Get<StartingVariableSet>(GameObject.FindWithTag("StartVars")).myCounterGraves);
		Assert.Equal(new Vector3(5, 0, 5).ToString(), p.transform.position.ToString());
		Assert.Equal(0, Count("VariableCache"));
	}

	[Fact]
	public void TimedExitTalkExitAndArrivalPoint()
	{
		GameObject p = Player();
		StartVars();
		ChangeSceneAfterX after = Host.Make("After").AddComponent<ChangeSceneAfterX>();
		after.myNewScene = "RaceTrack";
		Host.Make("Dendy", "Untagged", 0, 0, 10).AddComponent<GOTO_DENDY>();
		Host.Step(1);
		for (int i = 0; i < 45; i++)
			Touch(after.gameObject, p, "OnTriggerStay");
		// Forty-five stays do not trigger the timed exit. Talk at 10 away from Dendy does nothing,
		// while Talk at 1.5 away loads DendyZone.
		Host.Press("Talk");
		Assert.Equal("", Application.loadedLevelName);
		p.transform.position = new Vector3(0, 0, 1.5f);
		Host.Press("Talk");
		Assert.Equal("DendyZone", Application.loadedLevelName);

		// Host.Reset clears the first setup. Forty-nine stays plus a step leave the level
		// unchanged, and two more stays plus a step load RaceTrack.
		Host.Reset();
		p = Player();
		StartVars();
		after = Host.Make("After").AddComponent<ChangeSceneAfterX>();
		after.myNewScene = "RaceTrack";
		Host.Step(1);
		for (int i = 0; i < 49; i++)
			Touch(after.gameObject, p, "OnTriggerStay");
		Host.Step(1);
		Assert.Equal("", Application.loadedLevelName);
		Touch(after.gameObject, p, "OnTriggerStay");
		Touch(after.gameObject, p, "OnTriggerStay");
		Host.Step(1);
		Assert.Equal("RaceTrack", Application.loadedLevelName);

		// A cache with scene position 2 makes the arrival script move the player to point 2 within
		// one step and then destroy itself.
		p = Player();
		StartVars();
		Host.Make("Cache", "VariableCache").AddComponent<VariableCache>().myScenePosition = 2;
		PositionOnSceneLoad arrive = Host.Make("Arrive").AddComponent<PositionOnSceneLoad>();
		arrive.myTransformPoint2 = Host.Make("Point2", "Untagged", 7, 0, 7);
		Host.Step(1);
		Assert.Equal(7, p.transform.position.x);
		Assert.True(arrive == null);
	}

	/// <summary>
	/// Builds the pause menu with three save slots, save and back buttons, and a disabled quit
	/// prompt on the same object.
	/// </summary>
	static MenuScreen Menu()
	{
		GameObject menu = Host.Make("Menu");
		SaveMenu save = menu.AddComponent<SaveMenu>();
		save.myGUIButton1 = Tex("Slot1");
		save.myGUIButton2 = Tex("Slot2");
		save.myGUIButton3 = Tex("Slot3");
		MenuScreen screen = menu.AddComponent<MenuScreen>();
		screen.mySaveButton = Tex("Save");
		screen.myBackButton = Tex("Back");
		menu.AddComponent<QuitScript>().enabled = false;
		return screen;
	}

	/// <summary>
	/// Cancel opens the menu and stops time. The helper then picks Save, steps once and clicks the
	/// slot button; slot counts from 1.
	/// </summary>
	static void Save(MenuScreen screen, int slot)
	{
		Host.Press("Cancel");
		Assert.Equal(0, Time.timeScale);
		Host.ClickButton(screen.mySaveButton);
		Host.Step(1);
		SaveMenu save = Get<SaveMenu>(screen.gameObject);
		Host.ClickButton(new[] { save.myGUIButton1, save.myGUIButton2, save.myGUIButton3 }[slot - 1]);
	}

	[Fact]
	public void MenuSavesEveryKeyOfTheChosenSlot()
	{
		MenuScreen screen = null;
		Host.Scenes["Hub2"] = () =>
		{
			// The fractional values show how saving turns them into ints: x 12.7 becomes 12, z
			// -3.9 becomes -3, hit points 4.9 become 4 and hunger 300.7 becomes 300.
			Stats(Player(12.7f, -3.9f), 4.9f, 4, 2, 90, 300.7f, 33);
			StartingVariableSet s = Get<StartingVariableSet>(StartVars());
			s.myCounterEat = 6;
			s.myCounterGraves = 8;
			screen = Menu();
		};
		Load("Hub2");
		// Back closes the menu and restores time scale 1, and saving afterwards does the same.
		Host.Press("Cancel");
		Host.ClickButton(screen.myBackButton);
		Assert.Equal(0, screen.myMenuOn);
		Assert.Equal(1, Time.timeScale);
		Save(screen, 2);
		Assert.Equal(0, screen.myMenuOn);
		Assert.Equal(1, Time.timeScale);
		// Only keys ending in 2 are written. The matching keys for slots 1 and 3 stay empty or
		// zero.
		Assert.Equal("Hub2", PlayerPrefs.GetString("LevelName2"));
		Assert.Equal(new[] { 4, 12, 0, -3, 2, 4, 90, 300, 33, 6, 8 }, System.Array.ConvertAll(new[] { "PlayerHealth", "PlayerX", "PlayerY", "PlayerZ", "GobletCount", "MeatCount", "CorruptCount", "Hunger", "Depression", "EatCount", "GraveCount" }, k => PlayerPrefs.GetInt(k + "2")));
		Assert.Equal("", PlayerPrefs.GetString("LevelName1") + PlayerPrefs.GetString("LevelName3"));
		Assert.Equal(0, PlayerPrefs.GetInt("CorruptCount1") + PlayerPrefs.GetInt("CorruptCount3"));
	}

	[Fact]
	public void TitleLoadsTheSavedSlotThroughTheDream()
	{
		MenuScreen screen = null;
		TitleScreen title = null;
		GameObject loader = Prefab("Loader");
		loader.AddComponent<LoaderRef>();
		loader.AddComponent<CarryToNewScene>();
		Host.Scenes["Hub2"] = () => { Player(); StartVars(); screen = Menu(); };
		Host.Scenes["titlescreen"] = () =>
		{
			GameObject o = Host.Make("Title");
			o.AddComponent<AudioSource>();
			title = o.AddComponent<TitleScreen>();
			title.myNewButton = Tex("New");
			title.myLoadButton = Tex("Load");
			title.myQuitButton = Tex("Quit");
			title.myTitleImage = Host.Make("Image");
			LoadScript load = title.myTitleImage.AddComponent<LoadScript>();
			load.myGUIButton3 = Tex("Slot3");
			load.myLoader = loader;
		};
		Host.Scenes["DreamZone"] = () =>
		{
			Player();
			DreamSeq dream = Host.Make("Dream").AddComponent<DreamSeq>();
			dream.myStartPoint1 = dream.myStartPoint2 = dream.myStartPoint3 = dream.myStartPoint4 = dream.myStartPoint5 = Host.Make("Dream start", "Untagged", 0, 0, 99).transform;
		};
		// The test saves slot 3 from Hub2, then clicks Load and slot 3 on the title screen. The
		// loader remembers slot 3 through DreamZone, which first places the player at the dream
		// start z 99. DreamZone holds through 99 steps and Hub2 is back by 103, with stats and
		// position restored and no Loader left.
		Load("Hub2");
		GameObject p = GameObject.FindWithTag("Player");
		Stats(p, 2, 5, 6, 120, 250, 40);
		p.transform.position = new Vector3(-8, 0, 21);
		Save(screen, 3);
		Load("titlescreen");
		Host.ClickButton(title.myLoadButton);
		Host.Step(1);
		Host.ClickButton(Get<LoadScript>(title.myTitleImage).myGUIButton3);
		Assert.Equal("DreamZone", Application.loadedLevelName);
		Assert.Equal(3, Get<LoaderRef>(GameObject.FindWithTag("Loader")).myLoadSlot);
		Host.Step(1);
		Assert.Equal(99, GameObject.FindWithTag("Player").transform.position.z);
		Host.Step(98);
		Assert.Equal("DreamZone", Application.loadedLevelName);
		Host.Step(4);
		Assert.Equal("Hub2", Application.loadedLevelName);
		p = GameObject.FindWithTag("Player");
		AssertStats(p, 2, 5, 6, 120, 250, 40);
		Assert.Equal(new Vector3(-8, 0, 21).ToString(), p.transform.position.ToString());
		Assert.Equal(0, Count("Loader"));
	}

	[Fact]
	public void TitleCreditsAndTheirEffects()
	{
		GameObject p = Player();
		GameObject o = Host.Make("Title");
		o.AddComponent<AudioSource>();
		TitleScreen title = o.AddComponent<TitleScreen>();
		title.myNewButton = Tex("New");
		title.myQuitButton = Tex("Quit");
		TitleCamera cam = Host.Make("Camera").AddComponent<TitleCamera>();
		cam.start = Host.Make("From").transform;
		cam.end = Host.Make("To", "Untagged", 10, 0, 0).transform;
		Fade fade = Host.Make("Fade").AddComponent<Fade>();
		fade.fadeOutTexture = Tex("Black");
		DendyTitle dendy = Host.Make("Dendy").AddComponent<DendyTitle>();
		dendy.myDendyTitle = Tex("Dendy");
		dendy.myDendyToad = Prefab("Toad");
		dendy.myStartPosition = Host.Make("Start", "Untagged", 0, 0, 3);
		GameObject credits = Host.Make("Credits");
		credits.AddComponent<Credits>();
		// After 13 steps the camera is at x 5.2 of the way to 10, the fade alpha is about 0.922,
		// and the Dendy title is drawn 800 wide.
		Host.Step(13);
		Assert.Equal(5.2f, cam.transform.position.x, 3);
		Assert.Equal(1 - 0.3f * 0.26f, GUI.color.a, 3);
		Assert.Contains(Host.Drawn, d => d.texture == dendy.myDendyTitle && d.rect.width == 800);
		// The camera reaches x 10 by step 75. On step 76 the toad appears at the start point's z 3
		// and the title object is destroyed.
		Host.Step(62);
		Assert.Equal(10, cam.transform.position.x);
		Assert.Equal(0, Count("Toad"));
		Host.Step(1);
		Assert.Equal(3, GameObject.FindWithTag("Toad").transform.position.z);
		Assert.True(dendy == null);
		Assert.DoesNotContain(Host.Labels(), l => l.Contains("Thank You For Playing"));
		// The credits label appears only after the player touches the trigger, and 200 steps later
		// the GUI alpha is 0.
		Touch(credits, p);
		Host.Step(1);
		Assert.Contains(Host.Labels(), l => l.Contains("Thank You For Playing"));
		Host.Step(200);
		Assert.Equal(0, GUI.color.a);

		// Quit requests a quit. New plays the clip named start, and introplain has loaded between
		// 98 and 101 steps later.
		Host.ClickButton(title.myQuitButton);
		Assert.True(Host.QuitRequested);
		Host.ClickButton(title.myNewButton);
		Assert.Equal("start", Host.Played(o.audio)[0].name);
		Host.Step(98);
		Assert.Equal("", Application.loadedLevelName);
		Host.Step(3);
		Assert.Equal("introplain", Application.loadedLevelName);
	}

	[Fact]
	public void TeleportsMoveThePlayer()
	{
		GameObject p = Player();
		GameObject princess = Host.Make("Princess", "Princess");
		GameObject rock = Host.Make("Rock");
		GameObject door = Host.Make("Door");
		door.AddComponent<DoorChange>().myDestination = Host.Make("There", "Untagged", 0, 0, 50);
		// The door sends the princess and the player to z 50 but leaves the rock where it is.
		Touch(door, rock);
		Touch(door, princess);
		Assert.Equal(0, rock.transform.position.z);
		Assert.Equal(50, princess.transform.position.z);
		Touch(door, p);
		Assert.Equal(50, p.transform.position.z);

		GameObject sludge = Host.Make("Sludge");
		sludge.AddComponent<SludgeDoor>().myDestination = Host.Make("Under", "Untagged", 0, -5, 0);
		// The sludge door ignores the player itself. When an object tagged MainCamera touches it,
		// the player is moved to y -5.
		Touch(sludge, p);
		Assert.Equal(50, p.transform.position.z);
		Touch(sludge, Host.Make("Camera", "MainCamera"));
		Assert.Equal(-5, p.transform.position.y);

		ChangePosAfterX pos = Host.Make("Pos").AddComponent<ChangePosAfterX>();
		pos.myNewPos = Host.Make("Later", "Untagged", 0, 0, 70);
		Host.Step(1);
		// Forty-nine stays leave the player in place, and two more move it to z 70.
		for (int i = 0; i < 49; i++)
			Touch(pos.gameObject, p, "OnTriggerStay");
		Assert.Equal(0, p.transform.position.z);
		Touch(pos.gameObject, p, "OnTriggerStay");
		Touch(pos.gameObject, p, "OnTriggerStay");
		Assert.Equal(70, p.transform.position.z);
	}

	[Fact]
	public void FogMusicLightAndSkyChangeOnEntry()
	{
		GameObject p = Player();
		ChangeFog fogOn = Host.Make("FogOn").AddComponent<ChangeFog>();
		fogOn.myTurnFogOn = 1;
		fogOn.myNewFogDensity = 0.05f;
		fogOn.myNewFogColourSwitch = 1;
		fogOn.myNewFogColour = new Color(1, 0, 0, 1);
		ChangeFog fogOff = Host.Make("FogOff").AddComponent<ChangeFog>();
		fogOff.myTurnFogOff = 1;
		Touch(fogOn.gameObject, p);
		Assert.True(RenderSettings.fog);
		Assert.Equal(0.05f, RenderSettings.fogDensity);
		Assert.Equal(0, RenderSettings.fogColor.g);
		// Turning fog off keeps the density at 0.05.
		Touch(fogOff.gameObject, p);
		Assert.False(RenderSettings.fog);
		Assert.Equal(0.05f, RenderSettings.fogDensity);

		ChangeMusic music = Host.Make("Music").AddComponent<ChangeMusic>();
		music.myMusic = new AudioClip("Song");
		Touch(music.gameObject, p);
		Assert.Same(music.myMusic, p.audio.clip);
		Assert.Equal(new[] { music.myMusic }, Host.Played(p.audio));

		Light light = Host.Make("Lamp").AddComponent<Light>();
		ToggleLight on = Host.Make("On").AddComponent<ToggleLight>();
		on.myLight = light.gameObject;
		on.myLightTurnOn = 1;
		ToggleLight off = Host.Make("Off").AddComponent<ToggleLight>();
		off.myLight = light.gameObject;
		off.myLightTurnOff = 1;
		// A rock touching the on-trigger leaves the light off; only the player turns it on.
		Touch(off.gameObject, p);
		Assert.False(light.enabled);
		Touch(on.gameObject, Host.Make("Rock"));
		Assert.False(light.enabled);
		Touch(on.gameObject, p);
		Assert.True(light.enabled);

		Skybox sky = Host.Make("Camera", "MainCamera").AddComponent<Skybox>();
		TurnSkyboxOff skyOff = Host.Make("SkyOff").AddComponent<TurnSkyboxOff>();
		TurnSkyboxOn skyOn = Host.Make("SkyOn").AddComponent<TurnSkyboxOn>();
		skyOn.myNewSkybox = new Material("Night");
		Touch(skyOff.gameObject, p);
		Assert.False(sky.enabled);
		Touch(skyOn.gameObject, p);
		Assert.True(sky.enabled);
		Assert.Same(skyOn.myNewSkybox, sky.material);
	}

	[Fact]
	public void TexturesAnimateAndTile()
	{
		GameObject strip = Host.Make("Strip");
		strip.AddComponent<MeshRenderer>();
		strip.AddComponent<AnimatedTextureUV>();
		GameObject column = Host.Make("Column");
		column.AddComponent<MeshRenderer>();
		Animated2 a2 = column.AddComponent<Animated2>();
		a2.uvAnimationTileX = 1;
		a2.uvAnimationTileY = 2;
		GameObject grid = Host.Make("Grid");
		grid.AddComponent<MeshRenderer>();
		Animated2 g2 = grid.AddComponent<Animated2>();
		g2.uvAnimationTileX = g2.uvAnimationTileY = 2;
		GameObject wall = Host.Make("Wall");
		wall.transform.localScale = new Vector3(3, 6, 1);
		wall.AddComponent<MeshRenderer>();
		wall.AddComponent<TilingTexts>();
		// The 1×2 column starts on its second row, with offset (0, 0.5) and scale (1, 0.5), and is
		// back at (0, 0) ten steps later; the 2×2 grid shows (0.5, 0.5) at that point. The 3×6
		// wall tiles at 2.001×4.002, about 0.667 per unit on each axis. The strip's scale (0.25,
		// 1) gives four frames in one row, with offset 0.5 by step 26 and 0 again by step 46.
		Host.Step(1);
		Assert.Equal("(0, 0.5)", column.renderer.material.GetTextureOffset("_MainTex").ToString());
		Assert.Equal("(1, 0.5)", column.renderer.material.GetTextureScale("_MainTex").ToString());
		Assert.Equal(2.001f, wall.renderer.material.mainTextureScale.x, 3);
		Assert.Equal(4.002f, wall.renderer.material.mainTextureScale.y, 3);
		Host.Step(10);
		Assert.Equal("(0, 0)", column.renderer.material.GetTextureOffset("_MainTex").ToString());
		Assert.Equal("(0.5, 0.5)", grid.renderer.material.GetTextureOffset("_MainTex").ToString());
		Host.Step(15);
		Assert.Equal("(0.5, 0)", strip.renderer.material.GetTextureOffset("_MainTex").ToString());
		Assert.Equal("(0.25, 1)", strip.renderer.material.GetTextureScale("_MainTex").ToString());
		Host.Step(20);
		Assert.Equal("(0, 0)", strip.renderer.material.GetTextureOffset("_MainTex").ToString());
	}

	[Fact]
	public void CamerasFollowLookFaceAndShake()
	{
		GameObject target = Host.Make("Toad", "ObjectLook");
		SmoothFollow follow = Host.Make("Follow", "Untagged", 0, 0, -10).AddComponent<SmoothFollow>();
		follow.target = target.transform;
		SmoothLookAt look = Host.Make("Look", "Untagged", 0, 0, 10).AddComponent<SmoothLookAt>();
		look.target = target.transform;
		SmoothLookAt snap = Host.Make("Snap", "Untagged", 10, 0, 0).AddComponent<SmoothLookAt>();
		snap.target = target.transform;
		snap.smooth = false;
		FaceCamera face = Host.Make("Billboard", "Untagged", -5, 3, 0).AddComponent<FaceCamera>();
		// After one step the follower has risen 0.2, and the snapping camera at x 10 faces the
		// origin with yaw 270. The smooth one has only begun turning. The billboard shows yaw 90
		// and pitch 0.
		Host.Step(1);
		Assert.Equal(0.2f, follow.transform.position.y, 3);
		Assert.Equal(-10, follow.transform.position.z, 3);
		Assert.Equal(270, snap.transform.eulerAngles.y, 2);
		Assert.True(look.transform.eulerAngles.y > 1 && look.transform.eulerAngles.y < 180);
		Assert.Equal(90, face.transform.eulerAngles.y, 2);
		Assert.Equal(0, face.transform.eulerAngles.x, 2);
		// Once the target turns to yaw 90, within 300 steps the follower settles at (-10, 5, 0),
		// and the look camera reaches yaw 180.
		target.transform.rotation = Quaternion.Euler(0, 90, 0);
		Host.Step(300);
		Assert.Equal(5, follow.transform.position.y, 2);
		Assert.Equal(-10, follow.transform.position.x, 2);
		Assert.Equal(0, follow.transform.position.z, 2);
		Assert.Equal(180, look.transform.eulerAngles.y, 2);

		GameObject cam = Host.Make("Camera", "MainCamera");
		cam.AddComponent<Camera>();
		cam.AddComponent<ShakeCamera>();
		// shakeInt is static, so one value drives every ShakeCamera. A value of 50 rotates the
		// camera, and it decays below 0.001 within 300 steps with the rotation back near identity.
		// At 0 the rotation stays put.
		ShakeCamera.shakeInt = 50;
		Host.Step(1);
		Assert.NotEqual(Quaternion.identity.ToString(), cam.transform.rotation.ToString());
		Host.Step(300);
		Assert.True(ShakeCamera.shakeInt < 0.001f);
		Assert.Equal(1, cam.transform.rotation.w, 3);
		ShakeCamera.shakeInt = 0;
		Quaternion still = cam.transform.rotation;
		Host.Step(1);
		Assert.Equal(still.ToString(), cam.transform.rotation.ToString());
	}

	[Fact]
	public void PropsRockFallTurnKinematicAndRise()
	{
		RigidbodyMovement[] props = new RigidbodyMovement[4];
		for (int i = 0; i < 4; i++)
		{
			GameObject o = Host.Make("Prop", "Untagged", 0, 10, 0);
			o.AddComponent<Rigidbody>().useGravity = false;
			props[i] = o.AddComponent<RigidbodyMovement>();
		}
		// Each prop gets exactly one behaviour flag.
		props[0].myShake = props[1].myGravity = props[2].myMoveDown = props[3].myKinematic = 1;
		GameObject sludge = Host.Make("Sludge");
		sludge.AddComponent<RisingSludge>();
		// At step 50 the shaking prop has yaw 1, gravity is on, the sinking prop is 0.001 lower,
		// the kinematic prop is still non-kinematic, and the sludge has grown to 1.3. By step 80
		// gravity is off again. The kinematic prop turns kinematic by step 110, when the shake
		// reaches about 1.8, and turns back by step 130.
		Host.Step(50);
		Assert.Equal(1, props[0].transform.eulerAngles.y, 2);
		Assert.True(props[1].rigidbody.useGravity);
		Assert.Equal(9.999f, props[2].transform.position.y, 4);
		Assert.False(props[3].rigidbody.isKinematic);
		Assert.Equal(1.3f, sludge.transform.localScale.y, 3);
		Host.Step(30);
		Assert.False(props[1].rigidbody.useGravity);
		Assert.False(props[3].rigidbody.isKinematic);
		Host.Step(30);
		Assert.True(props[3].rigidbody.isKinematic);
		Assert.Equal(1.8f, props[0].transform.eulerAngles.y, 1);
		Host.Step(20);
		Assert.False(props[3].rigidbody.isKinematic);

		GameObject p = Player();
		Rigidbody body = p.AddComponent<Rigidbody>();
		body.isKinematic = true;
		body.useGravity = false;
		GameObject trap = Host.Make("Trap");
		trap.AddComponent<RigidbodySwitch>();
		// A collision with the trap makes the player's kinematic body dynamic and turns its
		// gravity on.
		trap.SendMessage("OnCollisionEnter", new Collision(p));
		Assert.False(body.isKinematic);
		Assert.True(body.useGravity);
	}
}
