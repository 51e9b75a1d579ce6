/*
 * Each test builds the player and a speaker that holds one dialog script, sets the fields that
 * script reads, and drives it through Host: frames, presses of Talk, clicks on Choice1, Choice2 or
 * item textures, and a click at (5, 5) that closes an answer. Time.timeScale is read as the sign
 * of an open conversation: 0 while one holds the game, 1 after it lets go. Other checks read the
 * labels and textures the GUI recorded, the clips handed to audio sources, the script's myText and
 * switch fields, and == null on removed objects. The last tests cover the sigils: the eight-slot
 * master list, the description bar, and the frog and talk scripts that show sigils over time.
 */
using StandIn;
using UnityEngine;
using Xunit;
using static Level;

public class ConversationTests : Game
{
	/// <summary>
	/// The tests look for this question among the drawn labels to tell that a conversation is open;
	/// the first test also sets it as myOriginalQ.
	/// </summary>
	const string Open = "Question";

	[Fact]
	public void ConversationOpensOnTalkAndChoiceOneTakesEffectOnClose()
	{
		GameObject p = Player();
		MushroomScript mushroom = p.AddComponent<MushroomScript>();
		// Kept off so that the closing assertion can show the mushroom switch turning it on.
		mushroom.enabled = false;
		ConversationScreen c = Speaker<ConversationScreen>();
		c.myPlayerChangePosY = 1;
		// With myPlayerChangePosY at 1, choice one is expected to move the player to this marker's
		// z of 30 at once, before the answer is closed.
		c.myNewPlayerPos = Host.Make("Pos", "Untagged", 0, 0, 30);
		c.myStatusChangeYes = 1;
		c.myConvReset = 1;
		c.myOriginalQ = Open;
		c.myMushroomSwitch = 1;
		// Two frames with the player present but no Talk press must not open this script, which
		// waits for the button.
		Host.Step(2);
		Assert.DoesNotContain(Open, Host.Labels());
		Host.Press("Talk");
		Host.Step(2);
		Assert.Equal(0, Time.timeScale);
		Assert.Contains(Open, Host.Labels());
		// Opening also plays exactly one clip, named conversation, on the player's audio source.
		Assert.Equal(new[] { "conversation" }, Host.Played(p.audio).ConvertAll(a => a.name));
		Host.ClickButton(Choice1);
		Assert.Equal("Answer1", c.myText);
		Assert.Equal(30, p.transform.position.z);
		// Closing is expected to restart time, clear the player's talk switch, put the text back
		// to the original question, set the tree switch to 1, enable the mushroom script, remove
		// the speaker and leave a NewStatus object at y 3.
		Host.Click(5, 5);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(0, Get<GUIScriptBase>(p).myTalkSwitch);
		Assert.Equal(Open, c.myText);
		Assert.Equal(1, c.myDialogTreeSwitch);
		Assert.True(mushroom.enabled);
		Assert.True(c == null);
		Assert.Equal(3, GameObject.FindWithTag("NewStatus").transform.position.y);
	}

	[Fact]
	public void SuddenDeathShowsTheCameraThenLoadsTheTitle()
	{
		Player();
		ConversationScreen c = Speaker<ConversationScreen>();
		// With mySuddenDeath set, choice one enables the death camera at once but the level
		// changes only on the closing click, when titlescreen is loaded.
		c.mySuddenDeath = 1;
		GameObject cam = Host.Make("DeathCam");
		cam.AddComponent<Camera>().enabled = false;
		c.myDeathCamera = cam;
		Host.Step(1);
		Host.Press("Talk");
		Host.ClickButton(Choice1);
		Assert.True(Get<Camera>(cam).enabled);
		Assert.Equal("", Application.loadedLevelName);
		Host.Click(5, 5);
		Assert.Equal("titlescreen", Application.loadedLevelName);
	}

	[Fact]
	public void NearnessOpensAndChoiceTwoReplacesTheSpeakerWhenClosed()
	{
		Player();
		ConverseUponDistance c = Speaker<ConverseUponDistance>();
		// No Talk press: one frame near this speaker is enough to open it.
		Host.Step(1);
		Assert.Equal(0, Time.timeScale);
		Assert.Contains(Open, Host.Labels());
		// A click before any choice leaves time stopped, so this exchange closes only after an
		// answer.
		Host.Click(5, 5);
		Assert.Equal(0, Time.timeScale);
		Host.ClickButton(Choice2);
		Assert.Equal("Answer2", c.myText);
		Host.Click(5, 5);
		Assert.Equal(1, Time.timeScale);
		Assert.True(c == null);
		// Once the speaker is removed, exactly one NewStatus object is expected.
		Assert.Equal(1, Count("NewStatus"));
	}

	[Fact]
	public void GenjinChoiceOneCostsFiftyMeat()
	{
		GameObject p = Player();
		// 60 meat before the trade and 10 after it show choice one taking 50.
		Get<GUICounter>(p).myMeatCount = 60;
		xGenjinRubyScript g = Speaker<xGenjinRubyScript>();
		Host.Step(1);
		Assert.Equal(0, Time.timeScale);
		Host.ClickButton(Choice1);
		Assert.Equal(10, Get<GUICounter>(p).myMeatCount);
		Host.Click(5, 5);
		// By three frames after closing, the script is expected to be disabled.
		Host.Step(3);
		Assert.False(g.enabled);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void ChefTradesHitPointsForGobletsOnlyOnce()
	{
		GameObject p = Player();
		ChefDialog chef = Speaker<ChefDialog>();
		// Two frames pass without opening, so the chef waits for Talk.
		Host.Step(2);
		Assert.Equal(1, Time.timeScale);
		Host.Press("Talk");
		Assert.Equal(0, Time.timeScale);
		Host.ClickButton(Choice1);
		Assert.Equal(3, Get<GUICounter>(p).myGobletCount);
		Assert.Equal(2, Get<HitPoints>(p).myHitpoints);
		Host.Click(5, 5);
		// With myChefSwitch at 1 the trade is done: a second Talk neither stops time nor shows the
		// answer again.
		Assert.Equal(1, chef.myChefSwitch);
		Assert.Equal(1, Time.timeScale);
		Host.Press("Talk");
		Assert.Equal(1, Time.timeScale);
		Assert.DoesNotContain("Answer1", Host.Labels());
	}

	[Fact]
	public void PrisonGuardRearmsAndChoiceOneJailsThePlayer()
	{
		GameObject p = Player();
		PrisonDialog d = Speaker<PrisonDialog>(5, 0);
		d.myPrisonPit = Host.Make("Pit", "Untagged", 0, 0, 50);
		Host.Step(1);
		Host.Press("Talk");
		Assert.Contains(Open, Host.Labels());
		// Closing the first exchange without any choice rearms the guard: time runs, the tree
		// switch is 1, the text becomes the SKELETON GUARD line and the player's text reads the
		// jail message.
		Host.Click(5, 5);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1, d.myDialogTreeSwitch);
		Assert.StartsWith("SKELETON GUARD", d.myText);
		Assert.Equal("You are now safe within a womb of stone walls and iron bars.", Text(p));
		Host.Press("Talk");
		Assert.Equal(0, Time.timeScale);
		// In the rearmed tree, choice one sends the player to the pit's z of 50 and restarts time
		// with no closing click, clearing myDistanceSwitch.
		Host.ClickButton(Choice1);
		Assert.Equal(50, p.transform.position.z);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(0, d.myDistanceSwitch);
	}

	[Fact]
	public void SkeletonTakesThePlayersPlaceAndTheSpeakerIsReplaced()
	{
		GameObject p = Player();
		// A second player-like object, passed through Host.Prefab and renamed, serves as the
		// skeleton body.
		GameObject skelly = Host.Prefab(Player());
		skelly.name = "Skelly";
		SkeletonDialog d = Speaker<SkeletonDialog>();
		d.mySkellyPlayer = skelly;
		d.mySkellyLocate = Host.Make("Locate", "Untagged", 3, 0, 3);
		Host.Step(1);
		Host.Press("Talk");
		Host.ClickButton(Choice1);
		// Choice one alone does not swap bodies; the player stays until the answer is closed.
		Assert.True(p != null);
		Host.Click(5, 5);
		// After closing, the only Player-tagged object is Skelly, at mySkellyLocate's x of 3, and
		// the old player is gone.
		GameObject skeleton = GameObject.FindWithTag("Player");
		Assert.True(p == null);
		Assert.Equal("Skelly", skeleton.name);
		Assert.Equal(3, skeleton.transform.position.x);
		// With myStatusChange set, the next Talk and close remove the speaker, keep the skeleton
		// as the one player and leave NewStatus at z 5.
		d.myStatusChange = 1;
		Host.Press("Talk");
		Host.Click(5, 5);
		Assert.True(d == null && skeleton != null);
		Assert.Equal(1, Count("Player"));
		Assert.Equal(5, GameObject.FindWithTag("NewStatus").transform.position.z);
	}

	/// <summary>
	/// Sets up the brain speaker with its two prefabs and two spots, adds a disabled
	/// ConversationScreen to the same object and runs one frame, after which the callers expect it
	/// already open without Talk.
	/// </summary>
	SpecialConvoBrainfucker Brain()
	{
		SpecialConvoBrainfucker s = Speaker<SpecialConvoBrainfucker>();
		s.myResponse2 = "No.";
		s.myPlayerBrain = Prefab("Brain");
		s.myPlayerCorpse = Prefab("Corpse");
		s.myBrainSpot = Host.Make("BrainSpot", "Untagged", 1, 0, 0);
		s.myBodySpot = Host.Make("BodySpot", "Untagged", 2, 0, 0);
		s.gameObject.AddComponent<ConversationScreen>().enabled = false;
		Host.Step(1);
		return s;
	}

	[Fact]
	public void BrainTakesOverOnChoiceOne()
	{
		GameObject p = Player();
		SpecialConvoBrainfucker s = Brain();
		Assert.Equal(0, Time.timeScale);
		Host.ClickButton(Choice1);
		Host.Step(1);
		Assert.True(p == null);
		// Brain and Corpse counts together must come to 2, and the brain stands at BrainSpot's x
		// of 1.
		Assert.Equal(1, Count("Brain") + Count("Corpse") - 1);
		Assert.Equal(1, GameObject.FindWithTag("Brain").transform.position.x);
		// Choice one hands over: the plain ConversationScreen is enabled, this script is disabled
		// and time runs.
		Assert.True(Get<ConversationScreen>(s.gameObject).enabled);
		Assert.False(s.enabled);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void BrainForcesTheLastLineAfterThreeRefusals()
	{
		Player();
		SpecialConvoBrainfucker s = Brain();
		// Two refusals give the myResponse2 line with the exchange still open; the click after
		// them neither closes it nor removes the speaker.
		Host.ClickButton(Choice2);
		Host.ClickButton(Choice2);
		Assert.Equal("No.", s.myText);
		Host.Click(5, 5);
		Assert.True(s != null);
		// The third refusal gives the forced line; closing it removes the speaker, leaves one
		// NewStatus object and restarts time.
		Host.ClickButton(Choice2);
		Assert.Equal("WHY. ARE. YOU. BEING. A. DICK. ABOUT. THIS?", s.myText);
		Host.Click(5, 5);
		Assert.True(s == null);
		Assert.Equal(1, Count("NewStatus"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void DracMovesThePlayerAndEatsThreePizzas()
	{
		GameObject p = Player();
		StartVars();
		SpecialConvoSuperDrac drac = Speaker<SpecialConvoSuperDrac>();
		drac.gameObject.AddComponent<TalkboxReact>();
		drac.myNewPosition = Host.Make("Den", "Untagged", 0, 0, 100);
		// The second speaker runs the pizza rounds: its pizza starts at z 500, is expected at the
		// table's z 110 a frame after each answer, and at the hide spot's z 600 once the player
		// touches it.
		Superdrac2 drac2 = Speaker<Superdrac2>(105);
		TalkboxReact description = drac2.gameObject.AddComponent<TalkboxReact>();
		drac2.myOriginalSuperDrac = drac.gameObject;
		drac2.myPizzaPos = Host.Make("Table", "Untagged", 0, 0, 110);
		GameObject pizza = drac2.myPizza = Host.Make("Pizza", "Untagged", 0, 0, 500);
		pizza.AddComponent<AudioSource>();
		SuperdracPizza delivery = pizza.AddComponent<SuperdracPizza>();
		delivery.mySuperDrac = drac2.gameObject;
		delivery.myPizzaHide = Host.Make("Hide", "Untagged", 0, 0, 600);
		Host.Step(1);
		Host.Press("Talk");
		// Choice one leaves the player at z 0; choice two moves it to the den at z 100.
		Host.ClickButton(Choice1);
		Assert.Equal(0, p.transform.position.z);
		Host.ClickButton(Choice2);
		Assert.Equal(100, p.transform.position.z);
		// Three rounds answered 1, 2, 1; myDracSwitch counts delivered pizzas 1 to 3, and the
		// description asks for pizza until the third, when it turns to elation.
		for (int i = 1; i <= 3; i++)
		{
			Host.Press("Talk");
			Assert.Equal(0, Time.timeScale);
			Host.ClickButton(i == 2 ? Choice2 : Choice1);
			Assert.Equal(i == 2 ? "Answer2" : "Answer1", drac2.myText);
			Host.Step(1);
			Assert.Equal(110, pizza.transform.position.z);
			Assert.Equal(1, Time.timeScale);
			Touch(pizza, p);
			Assert.Equal(600, pizza.transform.position.z);
			Assert.Equal(i, drac2.myDracSwitch);
			Assert.Equal(i < 3 ? "You must give him the pizza. He must have pizza. [T]" : "He is elated. [T]", description.myTextDescription);
		}
		// After the third pizza, Talk gives the muffled line, and the first speaker's description
		// and text change with its tree switch back at 0.
		Host.Press("Talk");
		Assert.StartsWith("SUPERDRACULA: (His voice is muffled", drac2.myText);
		Assert.StartsWith("Staring at the glowing screen", Get<TalkboxReact>(drac.gameObject).myTextDescription);
		Assert.Equal(0, drac.myDialogTreeSwitch);
		Assert.StartsWith("SUPERDRACULA: I know what I'LL be doing", drac.myText);
	}

	[Fact]
	public void FlyingMachineWorksOnceDracIsGone()
	{
		GameObject p = Player();
		StartVars();
		CarScript car = Speaker<CarScript>();
		car.gameObject.AddComponent<TalkboxReact>();
		GameObject drac = Host.Make("Drac");
		car.mySuperDrac = drac;
		car.myCloudPos = Host.Make("Cloud", "Untagged", 0, 0, 200);
		car.myPlanetPos = Host.Make("Planet", "Untagged", 0, 0, 300);
		Host.Step(1);
		// While the Drac object exists Talk does not open the car; once it is destroyed and a
		// frame passes, Talk opens it.
		Host.Press("Talk");
		Assert.Equal(1, Time.timeScale);
		Object.Destroy(drac);
		Host.Step(1);
		Host.Press("Talk");
		Assert.Equal(0, Time.timeScale);
		// Choice one goes to the cloud at z 200 and restarts time with no closing click; choice
		// two, from the origin, goes to the planet at z 300.
		Host.ClickButton(Choice1);
		Assert.Equal(200, p.transform.position.z);
		Assert.Equal(1, Time.timeScale);
		p.transform.position = Vector3.zero;
		Host.Press("Talk");
		Host.ClickButton(Choice2);
		Assert.Equal(300, p.transform.position.z);
	}

	[Fact]
	public void ShopOpensOnTalkAndEachItemAnswers()
	{
		Player();
		ShopTrap shop = Speaker<ShopTrap>();
		shop.myItem1 = Tex("Item1");
		shop.myItem2 = Tex("Item2");
		shop.myItem3 = Tex("Item3");
		shop.myItem4 = Tex("Item4");
		Host.Step(1);
		Host.Press("Talk");
		Assert.Equal(0, Time.timeScale);
		// The item textures are the choice buttons: the first item answers Answer1, the third
		// Answer2.
		Host.ClickButton(shop.myItem1);
		Assert.Equal("Answer1", shop.myText);
		Host.ClickButton(shop.myItem3);
		Assert.Equal("Answer2", shop.myText);
	}

	[Fact]
	public void DoctorWalksATwoLevelTree()
	{
		GameObject p = Player();
		xCrystallineDoctor d = Speaker<xCrystallineDoctor>();
		d.myResponse3 = "Answer3";
		Host.Step(2);
		Assert.Equal(1, Time.timeScale);
		Host.Press("Talk");
		// Choice two at the top answers Answer2 and moves to tree 2, where choice one gives
		// myResponse3.
		Host.ClickButton(Choice2);
		Assert.Equal("Answer2", d.myText);
		Assert.Equal(2, d.myDialogTreeSwitch);
		Host.ClickButton(Choice1);
		Assert.Equal("Answer3", d.myText);
		Host.Click(5, 5);
		Host.Step(2);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(0, Get<GUIScriptBase>(p).myTalkSwitch);
	}

	[Fact]
	public void PoliceChiefGivesAGobletOnTwoPresses()
	{
		GameObject p = Player();
		xPoliceChief c = Speaker<xPoliceChief>();
		Host.Step(1);
		// Opens on its own after one frame; choice one must be pressed twice before the goblet
		// count goes from 0 to 1 and the SECRET CHIEF line shows.
		Host.ClickButton(Choice1);
		Assert.Equal(0, Get<GUICounter>(p).myGobletCount);
		Host.ClickButton(Choice1);
		Assert.Equal(1, Get<GUICounter>(p).myGobletCount);
		Assert.StartsWith("SECRET CHIEF", c.myText);
		Host.Click(5, 5);
		Assert.False(c.enabled);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void PoliceStationTalksOnlyOnce()
	{
		Player();
		xPoliceStationConvo c = Speaker<xPoliceStationConvo>(5, 0);
		c.myMouseSwitch = Get<CustomMouse>(c.gameObject);
		Host.Step(1);
		Assert.Contains(Open, Host.Labels());
		Host.Click(5, 5);
		// After closing, two more frames pass without the question coming back, and myChefSwitch
		// is 1.
		Host.Step(2);
		Assert.Equal(1, c.myChefSwitch);
		Assert.Equal(1, Time.timeScale);
		Assert.DoesNotContain(Open, Host.Labels());
	}

	[Fact]
	public void RyuchiRefusesInTurnUntilChoiceOne()
	{
		Player();
		xRyuchiBrain r = Speaker<xRyuchiBrain>();
		r.myResponse2b = "Answer2b";
		Host.Step(1);
		Host.Press("Talk");
		// Choice two alternates Answer2, Answer2b, Answer2, and a click after a refusal does not
		// close; only after choice one does a click remove the speaker, leaving NewStatus at y 0.
		Host.ClickButton(Choice2);
		Assert.Equal("Answer2", r.myText);
		Host.ClickButton(Choice2);
		Assert.Equal("Answer2b", r.myText);
		Host.ClickButton(Choice2);
		Assert.Equal("Answer2", r.myText);
		Host.Click(5, 5);
		Assert.Equal(0, Time.timeScale);
		Host.ClickButton(Choice1);
		Host.Click(5, 5);
		Assert.True(r == null);
		Assert.Equal(0, GameObject.FindWithTag("NewStatus").transform.position.y);
	}

	[Fact]
	public void ServileGenjinLeadsTheWay()
	{
		Player();
		StartVars();
		xServileGenjin g = Speaker<xServileGenjin>();
		TalkboxReact description = g.gameObject.AddComponent<TalkboxReact>();
		g.gameObject.AddComponent<CharacterController>();
		Point2Point route = g.myPointMovement = g.gameObject.AddComponent<Point2Point>();
		route.enabled = false;
		// Eleven waypoints 3 apart along x at z 5 (x 0 to 30), with 10 as the last index and the
		// walk starting toward index 1.
		route.myPointNo = 10;
		route.myPointArray = new GameObject[11];
		for (int i = 0; i < 11; i++)
			route.myPointArray[i] = Host.Make("Way", "Untagged", 3 * i, 0, 5);
		route.myNextPoint = route.myPointArray[1];
		Host.Step(1);
		Host.Press("Talk");
		Host.ClickButton(Choice1);
		Host.Click(5, 5);
		// After choice one and closing the route runs; 100 frames take the genjin past x 5, and
		// 400 more bring the counter to 10 with the route disabled and text and description
		// changed.
		Assert.True(route.enabled);
		Host.Step(100);
		Assert.True(g.transform.position.x > 5);
		Host.Step(400);
		Assert.Equal(10, route.myCounter);
		Assert.False(route.enabled);
		Assert.StartsWith("INDENTURED GENJIN", g.myText);
		Assert.StartsWith("He's deferentially", description.myTextDescription);
	}

	[Fact]
	public void WoundedCriminalTakesAGoblet()
	{
		GameObject p = Player();
		Get<GUICounter>(p).myGobletCount = 2;
		Speaker<xWoundedCriminalScript>();
		Host.Step(1);
		Host.Press("Talk");
		Host.ClickButton(Choice1);
		Assert.Equal(1, Get<GUICounter>(p).myGobletCount);
		Host.Click(5, 5);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(0, Get<GUIScriptBase>(p).myTalkSwitch);
	}

	[Fact]
	public void PoliceChallengeTakesTypedAnswers()
	{
		GameObject p = Player();
		GameObject field = Host.Make("Field");
		GUIText text = field.AddComponent<GUIText>();
		TextInput input = field.AddComponent<TextInput>();
		// Field and input start disabled so the test can see the policeman turn them on.
		text.enabled = input.enabled = false;
		xPoliceManChallenge c = Speaker<xPoliceManChallenge>(20);
		c.myTextInputGUI = text;
		c.myTextInput = input;
		Get<CustomMouse>(c.gameObject).enabled = false;
		Host.Step(2);
		// At the starting distance two frames do not open the challenge; moving the player to z 10
		// does.
		Assert.Equal(1, Time.timeScale);
		Assert.False(text.enabled);
		p.transform.position = new Vector3(0, 0, 10);
		Host.Step(1);
		Assert.Equal(0, Time.timeScale);
		Assert.True(text.enabled && input.enabled && Get<CustomMouse>(c.gameObject).enabled);
		// The backspace deletes the 5, so the answer reads 034; the newline leaves it in place and
		// the question unchanged.
		Host.Type("035\b4\n");
		Host.Step(1);
		Assert.Equal("034", input.myAnswer);
		Assert.Equal("Question", c.myText);
		// After 292 and a carriage return, the field shows 034292, the next question is asked and
		// the answer is cleared.
		Host.Type("292\r");
		Host.Step(1);
		Assert.Equal("034292", text.text);
		Assert.Equal("POLICE MAN: WHICH OBJECT WAS STOLEN?", c.myText);
		Assert.Equal("", input.myAnswer);
	}

	[Fact]
	public void DescriptionsGoToTheBarAndSigilsToTheMasterList()
	{
		GameObject p = Player();
		SigilMasterList list = Get<SigilMasterList>(StartVars());
		Texture2D[] s = { Tex("S1"), Tex("S2"), Tex("S3"), Tex("S4"), Tex("S5"), Tex("S6") };
		TalkboxReact near = Host.Make("Sign", "Untagged", 0, 0, 10).AddComponent<TalkboxReact>();
		TalkboxReact far = Host.Make("Far", "Untagged", 0, 0, 11).AddComponent<TalkboxReact>();
		// Both objects get the same six sigils; only the near one at z 10 is expected to report.
		foreach (TalkboxReact r in new[] { near, far })
		{
			r.myGlyphSwitch = 1;
			r.mySigil1 = s[0]; r.mySigil2 = s[1]; r.mySigil3 = s[2]; r.mySigil4 = s[3]; r.mySigil5 = s[4]; r.mySigil6 = s[5];
		}
		near.myTextDescription = "A sign.";
		far.myTextDescription = "Too far.";
		Host.Step(1);
		Assert.Equal("A sign.", Text(p));
		// Six sigils fill eight description slots with the third and fifth doubled: S1 S2 S3 S3 S4
		// S5 S5 S6.
		Assert.Equal(new[] { s[0], s[1], s[2], s[2], s[3], s[4], s[4], s[5] }, list.myDescriptionSigils);
		Assert.Equal(1, list.myTestSwitch);

		GameObject door = Host.Make("Door");
		TalkboxReact2 r2 = door.AddComponent<TalkboxReact2>();
		r2.myGlyphSwitch = 1;
		r2.mySigil1 = s[5]; r2.mySigil2 = s[4]; r2.mySigil3 = s[3]; r2.mySigil4 = s[2]; r2.mySigil5 = s[1]; r2.mySigil6 = s[0];
		r2.myTextDescription = "A door.";
		// The near sign's switches are cleared so it stops writing; the touched door then writes
		// its reversed sigils in the same doubled pattern.
		near.myGlyphSwitch = near.myTextSwitch = 0;
		Touch(door, p);
		Assert.Equal("A door.", Text(p));
		Assert.Equal(new[] { s[5], s[4], s[3], s[3], s[2], s[1], s[1], s[0] }, list.myDescriptionSigils);
	}

	[Fact]
	public void MasterListRollsItsSlotsByHungerMoodAndCorruption()
	{
		GameObject p = Player();
		SigilMasterList list = Get<SigilMasterList>(StartVars());
		Host.Step(1);
		Texture2D[] slots = { list.mySigilSlot1, list.mySigilSlot2, list.mySigilSlot3, list.mySigilSlot4, list.mySigilSlot5, list.mySigilSlot6, list.mySigilSlot7, list.mySigilSlot8 };
		// With nothing raised, all eight slots come from the base sigils and myTotalSwitch marks
		// the roll done.
		Assert.All(slots, t => Assert.Contains(t, list.myBaseSigils));
		Assert.Equal(1, list.myTotalSwitch);

		list.myHungerHighSigils = new[] { Tex("H1"), Tex("H2"), Tex("H3"), Tex("H4"), Tex("H5") };
		list.myDepressHighSigils = new[] { Tex("D1"), Tex("D2"), Tex("D3"), Tex("D4"), Tex("D5"), Tex("D6"), Tex("D7") };
		list.myDepressLowSigils = new Texture2D[0];
		Get<HungerScript>(p).myHungerGauge = 60;
		// Putting myTotalSwitch back to 0 asks for a new roll; with the hunger gauge at 60 every
		// slot comes from the five hunger sigils.
		list.myTotalSwitch = 0;
		Host.Step(1);
		slots = new[] { list.mySigilSlot1, list.mySigilSlot2, list.mySigilSlot3, list.mySigilSlot4, list.mySigilSlot5, list.mySigilSlot6, list.mySigilSlot7, list.mySigilSlot8 };
		Assert.All(slots, t => Assert.Contains(t, list.myHungerHighSigils));

		// A gauge of 500 leaves the hunger case; depression 5 is set again before each of 40
		// rolls, slot 3 must be a base or high-depression sigil, and the third of the latter must
		// turn up at least once, which rests on chance.
		Get<HungerScript>(p).myHungerGauge = 500;
		Get<DepressionSystem>(p).myDepression = 5;
		bool rolled = false;
		for (int i = 0; i < 40; i++)
		{
			list.myTotalSwitch = 0;
			Get<DepressionSystem>(p).myDepression = 5;
			Host.Step(1);
			Assert.True(System.Array.IndexOf(list.myBaseSigils, list.mySigilSlot3) >= 0 || System.Array.IndexOf(list.myDepressHighSigils, list.mySigilSlot3) >= 0);
			rolled |= list.mySigilSlot3 == list.myDepressHighSigils[2];
		}
		Assert.True(rolled);
	}

	[Fact]
	public void FrogShowsTheSlotsInTurnWithCroaks()
	{
		Player();
		SigilMasterList list = Get<SigilMasterList>(StartVars());
		GameObject frog = Host.Make("Frog");
		frog.AddComponent<AudioSource>();
		TalkScript2 t = frog.AddComponent<TalkScript2>();
		t.myArray = new Texture2D[6];
		// After 12 frames the frog has copied slot 8 and myTotalSwitch is 0 with nothing drawn;
		// two frames later one sigil is drawn and the first croak, frog1, plays.
		Host.Step(12);
		Assert.Same(list.mySigilSlot8, t.mySigil8);
		Assert.Equal(0, list.myTotalSwitch);
		Assert.DoesNotContain(Host.Drawn, d => d.kind == "Texture");
		Host.Step(2);
		Assert.Single(Host.Drawn, d => d.kind == "Texture");
		Assert.Equal("frog1", Host.Played(frog.audio)[0].name);
		// 120 more frames bring five drawn base sigils and five croaks.
		Host.Step(120);
		Assert.Equal(5, Host.Drawn.FindAll(d => d.kind == "Texture" && System.Array.IndexOf(list.myBaseSigils, d.texture) >= 0).Count);
		Assert.Equal(5, Host.Played(frog.audio).Count);
		// Up to 1250 more frames are allowed for 5 to appear in any of i2 to i6.
		bool sixth = false;
		for (int i = 0; i < 1250 && !sixth; i++)
		{
			Host.Step(1);
			sixth = System.Array.IndexOf(new[] { t.i2, t.i3, t.i4, t.i5, t.i6 }, 5) >= 0;
		}
		Assert.True(sixth);
	}

	[Fact]
	public void TalkScriptRevealsSigilsAndClosesOnTalk()
	{
		GameObject p = Player();
		TalkScript t = p.AddComponent<TalkScript>();
		t.myArray = new Texture2D[6];
		t.mySigil7 = Tex("S7");
		t.mySigil2 = Tex("S2");
		t.myBelch = new AudioClip("Belch");
		t.mySigil1 = t.mySigil3 = t.mySigil4 = t.mySigil5 = t.mySigil6 = t.mySigil8 = t.mySigil10 = t.mySigil11 = Tex("Other");
		// Time is stopped before the first frame, yet after 14 frames the second sigil is in
		// myArray[1], and on the 15th a texture is drawn at y 330 and the belch plays.
		Time.timeScale = 0;
		Host.Step(14);
		Assert.Same(t.mySigil2, t.myArray[1]);
		Assert.Equal(0, Host.Drawn.FindAll(d => d.rect.y == 330).Count);
		Host.Step(1);
		Assert.Equal(1, Host.Drawn.FindAll(d => d.rect.y == 330).Count);
		Assert.Contains(t.myBelch, Host.Played(p.audio));
		// Talk disables the script and restarts time.
		Host.Press("Talk");
		Assert.False(t.enabled);
		Assert.Equal(1, Time.timeScale);
		// Each try enables the script for one frame and then presses Talk, up to 50 times, until 5
		// appears among i1 to i6.
		bool sixth = false;
		for (int i = 0; i < 50 && !sixth; i++)
		{
			t.enabled = true;
			Host.Step(1);
			sixth = System.Array.IndexOf(new[] { t.i1, t.i2, t.i3, t.i4, t.i5, t.i6 }, 5) >= 0;
			Host.Press("Talk");
		}
		Assert.True(sixth);
	}
}
