/*
 * Drives the player's scripts through the host. Most tests build a player plus the objects one
 * behaviour needs, then feed it axes, key presses, button clicks or trigger messages. Each test
 * steps the host a counted number of times and checks positions, counters, textures, labels and
 * played sounds. The base class resets the shared host before each test and fails it on any logged
 * error at disposal, so tests must not run in parallel, which the assembly attribute enforces.
 * Some tests fix the random seed so that a rolled outcome is predictable.
 */
using StandIn;
using UnityEngine;
using Xunit;
using static Level;

public class PlayerTests : Game
{
	[Fact]
	public void WalkMovesAlongTheFacingAndTurns()
	{
		GameObject p = Player();
		GameObject skelly = Host.Make("Skelly", "Untagged", 50, 3, 0);
		skelly.AddComponent<CharacterController>();
		skelly.AddComponent<SkellyWalk>();
		// Ten steps of full forward input leave the player at z 5, which is 0.5 per step with no
		// drift on x or y. The skeleton, starting at x 50, also ends at z 5, so it moves in step
		// with the same input.
		Host.Axis("Vertical", 1);
		Host.Step(10);
		Assert.Equal(0, p.transform.position.x, 3);
		Assert.Equal(0, p.transform.position.y);
		Assert.Equal(5, p.transform.position.z, 3);
		Assert.Equal(5, skelly.transform.position.z, 3);
		Assert.Equal(0, skelly.transform.position.y);
		Host.Axis("Vertical", 0);
		// Turning input alone gives a yaw of 8 degrees after ten steps.
		Host.Axis("Horizontal", 1);
		Host.Step(10);
		Assert.Equal(8, p.transform.eulerAngles.y, 2);
		Host.Axis("Horizontal", 0);
		// One forward step after the turn splits the 0.5 step along the new heading: 0.5·sin 8° ≈
		// 0.07 is added on x, and 0.5·cos 8° ≈ 0.495 on z, giving 5.495.
		Host.Axis("Vertical", 1);
		Host.Step(1);
		Assert.Equal(0.07f, p.transform.position.x, 2);
		Assert.Equal(5.495f, p.transform.position.z, 3);
	}

	[Fact]
	public void FirstPersonWalkSteersOnlyOnTheGround()
	{
		GameObject o = Host.Make("Walker", "Untagged", 0, 2, 0);
		o.AddComponent<CharacterController>();
		o.AddComponent<FPSWalker>();
		// The walker starts 2 above the ground, and ten steps of forward input leave z at exactly
		// 0. Thirty steps later it stands at y 0 and has passed z 1, so forward motion only shows
		// once it is down.
		Host.Axis("Vertical", 1);
		Host.Step(10);
		Assert.Equal(0, o.transform.position.z);
		Host.Step(30);
		Assert.Equal(0, o.transform.position.y);
		Assert.True(o.transform.position.z > 1);
	}

	[Fact]
	public void SpriteFollowsMoodHungerAxesAttackSleepAndPrayer()
	{
		GameObject p = Player();
		GameObject sprite = Host.Make("Sprite");
		sprite.AddComponent<MeshRenderer>();
		ChangingTexture c = sprite.AddComponent<ChangingTexture>();
		c.myStandNormalText = Tex("Stand");
		c.myWalkNormalText = Tex("Walk");
		c.myLeftNormal = Tex("Left");
		c.myRightNormal = Tex("Right");
		c.myWalkCrawlText = Tex("Crawl");
		c.AttackText = Tex("Attack");
		c.mySleepText = Tex("Sleep");
		c.myPrayText = Tex("Pray");
		c.myKillSound = new AudioClip("Kill");
		c.myAttackPos = Host.Make("AttackPos", "Untagged", 1, 2, 3).transform;
		c.myAttackCollider = Prefab("AttackBox").transform;
		// With the player's starting stats, the sprite shows the standing texture after two steps
		// and the walk speed is 11.
		Host.Step(2);
		Material m = sprite.renderer.material;
		Assert.Same(c.myStandNormalText, m.mainTexture);
		Assert.Equal(11, Get<SimpleWalk>(p).speed);
		Host.Axis("Horizontal", -1);
		Host.Step(1);
		Assert.Same(c.myLeftNormal, m.mainTexture);
		Host.Axis("Horizontal", 0);
		Host.Axis("Vertical", 1);
		Host.Step(1);
		Assert.Same(c.myWalkNormalText, m.mainTexture);

		// Two Jump presses in a row make one attack: the attack texture shows, a single AttackBox
		// appears at the attack position (1, 2, 3), and the kill sound plays once. Twenty steps
		// later a press plays the sound a second time.
		Host.Press("Jump");
		Host.Press("Jump");
		Assert.Same(c.AttackText, m.mainTexture);
		Assert.Equal(1, Count("AttackBox"));
		Assert.Equal(new Vector3(1, 2, 3).ToString(), GameObject.FindWithTag("AttackBox").transform.position.ToString());
		Assert.Equal(new[] { c.myKillSound }, Host.Played(p.audio));
		Host.Step(20);
		Host.Press("Jump");
		Assert.Equal(2, Host.Played(p.audio).Count);

		// Hunger at 60 switches to the crawl texture and speed 6. Restoring hunger to 500 while
		// mood is 20 still leaves the speed at 6.
		Get<HungerScript>(p).myHungerGauge = 60;
		Host.Step(20);
		Assert.Same(c.myWalkCrawlText, m.mainTexture);
		Assert.Equal(6, Get<SimpleWalk>(p).speed);
		Get<HungerScript>(p).myHungerGauge = 500;
		Get<DepressionSystem>(p).myDepression = 20;
		Host.Step(1);
		Assert.Equal(6, Get<SimpleWalk>(p).speed);

		// While sleeping the sprite shows the sleep texture. A prayer switch of 1 shows the pray
		// texture and disables walking.
		Get<SleepScript>(p).enabled = true;
		Host.Step(1);
		Assert.Same(c.mySleepText, m.mainTexture);
		Get<SleepScript>(p).enabled = false;
		Get<PrayScript>(p).myPrayerSwitch = 1;
		Host.Step(1);
		Assert.Same(c.myPrayText, m.mainTexture);
		Assert.False(Get<SimpleWalk>(p).enabled);
	}

	[Fact]
	public void AttackBoxHurtsWhatItTouchesOnceAndExpires()
	{
		// Each box touches one target: the enemy and the grave both drop to 4 hit points, the
		// grave counter reaches 1, and the hurt sound plays on the player's audio. Both boxes
		// compare equal to null after the next step.
		GameObject p = Player();
		GameObject vars = StartVars();
		GameObject enemy = Host.Make("Enemy", "Enemy");
		enemy.AddComponent<HitPoints>();
		GameObject grave = Host.Make("Grave", "Grave");
		grave.AddComponent<HitPoints>();
		GameObject box = Host.Make("Box");
		AttackBoxScript a = box.AddComponent<AttackBoxScript>();
		a.myEnemyHurtSound = new AudioClip("Hurt");
		GameObject box2 = Host.Make("Box2");
		box2.AddComponent<AttackBoxScript>();
		Host.Step(1);
		Touch(box, enemy);
		Touch(box2, grave);
		Host.Step(1);
		Assert.Equal(4, Get<HitPoints>(enemy).myHitpoints);
		Assert.Equal(4, Get<HitPoints>(grave).myHitpoints);
		Assert.Equal(1, Get<StartingVariableSet>(vars).myCounterGraves);
		Assert.Same(a.myEnemyHurtSound, Host.Played(p.audio)[0]);
		Assert.True(box == null && box2 == null);
		// A box that touches nothing still exists after 50 steps and is gone after 52.
		GameObject box3 = Host.Make("Box3");
		box3.AddComponent<AttackBoxScript>();
		Host.Step(50);
		Assert.True(box3 != null);
		Host.Step(2);
		Assert.True(box3 == null);
	}

	[Fact]
	public void HudShowsCountsSidePanelAndMessage()
	{
		GameObject p = Player();
		GUICounter counter = Get<GUICounter>(p);
		// A meat count of -3 is drawn as #0. The side panel sits at x 736, which is 64 in from the
		// right edge of an 800-pixel width, and spans the full 600 height.
		counter.myGobletCount = 7;
		counter.myMeatCount = -3;
		Get<GUIScriptBase>(p).myText = "Hello toad";
		GameObject side = Host.Make("Side");
		side.AddComponent<GUIBaseSide>().myGuiPic = Tex("Side");
		Host.Step(1);
		Assert.Contains("#7", Host.Labels());
		Assert.Contains("#0", Host.Labels());
		Assert.Contains("Hello toad", Host.Labels());
		GUI.Drawn panel = Host.Drawn.Find(d => d.texture == side.GetComponent<GUIBaseSide>().myGuiPic);
		Assert.Equal(800 - 64, panel.rect.x);
		Assert.Equal(600, panel.rect.height);
	}

	[Fact]
	public void TalkKeyRaisesTheTalkSwitch()
	{
		GameObject p = Player();
		Host.Step(1);
		// The talk switch stays 0 until the Talk key is pressed.
		Assert.Equal(0, Get<GUIScriptBase>(p).myTalkSwitch);
		Host.Press("Talk");
		Assert.Equal(1, Get<GUIScriptBase>(p).myTalkSwitch);
	}

	[Fact]
	public void HungerFallsWithTimeAndDebugResetsTheTimer()
	{
		GameObject p = Player();
		Host.Make("Debug").AddComponent<DebugMode>();
		// Within 51 steps the gauge has dropped by one to 499. The timer then builds past 0.3 over
		// twenty more steps, and the Debug key sets it back to 0.
		Host.Step(51);
		HungerScript h = Get<HungerScript>(p);
		Assert.Equal(499, h.myHungerGauge);
		Host.Step(20);
		Assert.True(h.myHungerTimer > 0.3f);
		Host.Press("Debug");
		Assert.Equal(0, h.myHungerTimer);
	}

	[Fact]
	public void MoodIsCappedAt60AndFallsEverySixSeconds()
	{
		GameObject p = Player();
		DepressionSystem d = Get<DepressionSystem>(p);
		// Mood is 60 after one step and still 60 after 296. It is 59 at 301 and 58 at 601, so one
		// point is lost per 300 steps.
		Host.Step(1);
		Assert.Equal(60, d.myDepression);
		Host.Step(295);
		Assert.Equal(60, d.myDepression);
		Host.Step(5);
		Assert.Equal(59, d.myDepression);
		Host.Step(300);
		Assert.Equal(58, d.myDepression);
	}

	[Fact]
	public void PrayerEndsAfterThirtyFramesAndCanComeAgainAfterTheCooldown()
	{
		// Seed(5) makes the prayer's first roll 5, which the assertions below tie to the meat
		// outcome.
		Host.Reset(seed: Seed(5));
		GameObject p = Player();
		PrayScript pray = Get<PrayScript>(p);
		pray.myPrayEffect = new AudioClip("Pray");
		Get<DepressionSystem>(p).myDepression = 10;
		Host.Step(1);
		Host.Press("Pray");
		Assert.Equal(1, Get<GUIScriptBase>(p).myPrayerSwitch);
		// The prayer resolves on the 29th step after the press; at 28 nothing has changed. It then
		// adds 3 corruption, raises mood from 10 to 50, resets the switch, writes the meat line,
		// spawns one Meat and plays the effect once.
		Host.Step(28);
		Assert.Equal(0, Get<GUICounter>(p).myCorruption);
		Host.Step(1);
		Assert.Equal(3, Get<GUICounter>(p).myCorruption);
		Assert.Equal(50, Get<DepressionSystem>(p).myDepression);
		Assert.Equal(0, Get<GUIScriptBase>(p).myPrayerSwitch);
		Assert.Equal("You uncover a clod of usable Meat.", Text(p));
		Assert.Equal(1, Count("Meat"));
		Assert.Equal(new[] { pray.myPrayEffect }, Host.Played(p.audio));
		// The timeout is still 1 after 208 steps taken with 0.01 as the second argument, and
		// clears within 210 more. A second prayer thirty steps later takes corruption from 3 to 6.
		Assert.Equal(1, pray.myPrayerTimeOut);
		Host.Step(208, 0.01f);
		Assert.Equal(1, pray.myPrayerTimeOut);
		Host.Step(210, 0.01f);
		Assert.Equal(0, pray.myPrayerTimeOut);
		Host.Step(30);
		Assert.Equal(6, Get<GUICounter>(p).myCorruption);
	}

	// The seed whose first Range(0, 13) gives this roll.
	static int Seed(int roll)
	{
		// Tries seeds from 1 upward, so a given roll always maps to the same smallest seed.
		int s = 1;
		while (new System.Random(s).Next(0, 13) != roll)
			s++;
		return s;
	}

	[Fact]
	public void PrayerCorruptionTierPicksTheMessage()
	{
		// With roll 9 and corruption 68, the prayer writes the doom line and spawns one Pyramid at
		// y 3.
		Host.Reset(seed: Seed(9));
		GameObject p = Player();
		Get<GUICounter>(p).myCorruption = 68;
		Host.Step(1);
		Get<PrayScript>(p).myPrayerSwitch = 1;
		Host.Step(30);
		Assert.Equal("You are doomed! You are doomed!", Text(p));
		Assert.Equal(1, Count("Pyramid"));
		Assert.Equal(3, GameObject.FindWithTag("Pyramid").transform.position.y);
	}

	/// <summary>
	/// Builds an altar at distance z with its renderer hidden and its own audio. The prize prefab
	/// is given three spawn points at x 1, 2 and 3.
	/// </summary>
	static AltarReaction Altar(float z, string prize)
	{
		GameObject altar = Host.Make("Altar", "Untagged", 0, 0, z);
		altar.AddComponent<MeshRenderer>().enabled = false;
		altar.AddComponent<AudioSource>();
		AltarReaction a = altar.AddComponent<AltarReaction>();
		a.myPrize = Prefab(prize);
		a.mySpawnPoint1 = Host.Make("P1", "Untagged", 1, 0, 0);
		a.mySpawnPoint2 = Host.Make("P2", "Untagged", 2, 0, 0);
		a.mySpawnPoint3 = Host.Make("P3", "Untagged", 3, 0, 0);
		return a;
	}

	[Fact]
	public void AltarRewardsOnePrayerInRange()
	{
		// Only the altar at z 30 answers the prayer; the one at z 41 stays hidden and spawns
		// nothing. The near altar appears on the ninth step after the press, spawns myItemNo (3)
		// prizes and brings corruption to 10. A later prayer raises corruption to 16 but spawns no
		// more prizes.
		GameObject p = Player();
		AltarReaction a = Altar(30, "Prize");
		a.myItemNo = 3;
		AltarReaction far = Altar(41, "FarPrize");
		Host.Step(1);
		Host.Press("Pray");
		Host.Step(8);
		Assert.False(a.renderer.enabled);
		Host.Step(1);
		Assert.True(a.renderer.enabled);
		Assert.Equal(3, Count("Prize"));
		Assert.Equal(10, Get<GUICounter>(p).myCorruption);
		Assert.False(far.renderer.enabled);
		Assert.Equal(0, Count("FarPrize"));
		Host.Step(300);
		Get<PrayScript>(p).myPrayerSwitch = 1;
		Host.Step(30);
		Assert.Equal(3, Count("Prize"));
		Assert.Equal(16, Get<GUICounter>(p).myCorruption);
	}

	[Fact]
	public void SkullPyramidSwapsThePrayingToadForTheSkeletonOnce()
	{
		// A second player object, renamed Skelly, is registered as the replacement prefab. Nine
		// steps after praying near the pyramid, the original player is destroyed and the
		// Player-tagged object is Skelly at the spawn point's x 4. A further prayer still leaves
		// exactly one player.
		GameObject p = Player();
		GameObject skelly = Player();
		skelly.name = "Skelly";
		Host.Prefab(skelly);
		GameObject pyramid = Host.Make("Pyramid", "Untagged", 0, 0, 10);
		SkullPyramid s = pyramid.AddComponent<SkullPyramid>();
		s.mySkellyPlayer = skelly;
		s.mySpawnPoint1 = Host.Make("Spawn", "Untagged", 4, 0, 4);
		Host.Step(1);
		Host.Press("Pray");
		Host.Step(9);
		Assert.True(p == null);
		GameObject now = GameObject.FindWithTag("Player");
		Assert.Equal("Skelly", now.name);
		Assert.Equal(4, now.transform.position.x);
		Get<PrayScript>(now).myPrayerSwitch = 1;
		Host.Step(12);
		Assert.Equal(1, Count("Player"));
	}

	[Fact]
	public void SleepStopsWalkingHealsAndSaysOneLine()
	{
		// Sleep disables walking and writes one nonempty line. The test then blanks the text and
		// checks it stays blank while hit points reach 6 within 63 steps and 7 within 126. A
		// second Sleep press ends the sleep.
		Host.Reset(seed: 3);
		GameObject p = Player();
		Get<GUICounter>(p).myCorruption = 150;
		Host.Step(1);
		Host.Press("Sleep");
		Assert.True(Get<SleepScript>(p).enabled);
		Assert.False(Get<SimpleWalk>(p).enabled);
		string line = Text(p);
		Assert.NotEqual("", line);
		Get<GUIScriptBase>(p).myText = "";
		Host.Step(62);
		Assert.Equal(6, Get<HitPoints>(p).myHitpoints);
		Host.Step(63);
		Assert.Equal(7, Get<HitPoints>(p).myHitpoints);
		Assert.Equal("", Text(p));
		Host.Press("Sleep");
		Assert.False(Get<SleepScript>(p).enabled);
	}

	[Fact]
	public void EatingTradesMeatForHunger()
	{
		// Eat pauses time and asks with the meat count. Each Yea trades one meat for hunger (560
		// after the first) and counts the meal. At 0 meat a further Yea keeps the count at 0 and
		// the refusal label shows. Nay disables the script and restores time, and the next Eat
		// asks with the new count.
		GameObject p = Player();
		GameObject vars = StartVars();
		GUICounter counter = Get<GUICounter>(p);
		counter.myMeatCount = 2;
		counter.myCorruption = 50;
		EatingScript eat = Get<EatingScript>(p);
		Host.Step(1);
		Host.Press("Eat");
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("Traveller, Thou Hast 2 Meats. Willst Thou Feed ?", Host.Labels());
		Host.ClickButton(eat.myYeaButton);
		Assert.Equal(1, counter.myMeatCount);
		Assert.Equal(560, Get<HungerScript>(p).myHungerGauge);
		Assert.Equal(1, Get<StartingVariableSet>(vars).myCounterEat);
		Assert.Contains(Text(p), new[] { "Blood sprays down your chin as you chew the raw and heavy meat.", "This meat is delicious! You lick the blood from your long fingers.", "The meat is crawling with maggots - you carefully pull them out and store them away for later meals." });
		Host.ClickButton(eat.myYeaButton);
		Host.ClickButton(eat.myYeaButton);
		Assert.Equal(0, counter.myMeatCount);
		Host.Step(1);
		Assert.Contains("Thou Dost Not Have Enough Meat..", Host.Labels());
		Host.ClickButton(eat.myNayButton);
		Assert.False(eat.enabled);
		Assert.Equal(1, Time.timeScale);
		counter.myMeatCount = 3;
		Host.Press("Eat");
		Assert.Contains("Traveller, Thou Hast 3 Meats. Willst Thou Feed ?", Host.Labels());
	}

	[Fact]
	public void MushroomVoicesSpeakOnTheTimer()
	{
		// Nothing is said in the first 240 steps. By step 260 a line has appeared and the timer
		// has restarted below 1.
		GameObject p = Player();
		MushroomScript m = p.AddComponent<MushroomScript>();
		Host.Step(240);
		Assert.Equal("", Text(p));
		Host.Step(20);
		Assert.NotEqual("", Text(p));
		Assert.True(m.myTimer < 1);
	}

	[Fact]
	public void QuitAsksAndYeaQuitsNayCloses()
	{
		// Cancel pauses time, and the menu's quit button enables the prompt and closes the menu.
		// Nay disables the prompt without quitting, while Yea requests the quit.
		Player();
		StartVars();
		GameObject menu = Host.Make("Menu");
		menu.AddComponent<SaveMenu>();
		MenuScreen screen = menu.AddComponent<MenuScreen>();
		screen.myQuitButton = Tex("Quit");
		QuitScript quit = menu.AddComponent<QuitScript>();
		quit.enabled = false;
		quit.myYeaButton = Tex("Yea");
		quit.myNayButton = Tex("Nay");
		Host.Step(1);
		Host.Press("Cancel");
		Assert.Equal(0, Time.timeScale);
		Host.ClickButton(screen.myQuitButton);
		Assert.True(quit.enabled);
		Assert.Equal(0, screen.myMenuOn);
		Host.ClickButton(quit.myNayButton);
		Assert.False(quit.enabled);
		Assert.False(Host.QuitRequested);
		quit.enabled = true;
		Host.Step(1);
		Host.ClickButton(quit.myYeaButton);
		Assert.True(Host.QuitRequested);
	}

	[Fact]
	public void CustomCursorHidesTheSystemOneAndFollowsTheMouse()
	{
		// With the mouse at (100, 200), the cursor image is drawn at (98, 197) and the system
		// cursor is hidden. Setting myMouseLock to 1 locks the cursor.
		GameObject o = Host.Make("Mouse");
		CustomMouse m = o.AddComponent<CustomMouse>();
		m.cursorImage = Tex("Cursor");
		Host.MoveMouse(100, 200);
		Host.Step(1);
		Assert.False(Screen.showCursor);
		GUI.Drawn d = Host.Drawn.Find(x => x.texture == m.cursorImage);
		Assert.Equal(98, d.rect.x);
		Assert.Equal(197, d.rect.y);
		Assert.False(Screen.lockCursor);
		m.myMouseLock = 1;
		Host.Step(1);
		Assert.True(Screen.lockCursor);
	}

	[Fact]
	public void AutoPauseRunsTimeOnlyWhileAKeyIsHeld()
	{
		// Time scale is 0 unless a key is held, and it returns to 0 after the key is released.
		Host.Make("Pause").AddComponent<AutoPause>();
		Host.Step(1);
		Assert.Equal(0, Time.timeScale);
		Host.Hold("Horizontal");
		Host.Step(1);
		Assert.Equal(1, Time.timeScale);
		Host.Release("Horizontal");
		Host.Step(1);
		Assert.Equal(0, Time.timeScale);
	}
}
