// The game's start: this program does the engine's part. It builds one small level in code, the
// way a scene would, then steps frames with scripted input and prints what the screen shows and
// the player's stats as they change.
using System;
using StandIn;
using UnityEngine;

static class Program
{
	/// <summary>
	/// Set in Main before the first Run, which measures the distance between them on every frame.
	/// </summary>
	static GameObject myPlayer, myEnemy;
	/// <summary>
	/// These start empty, so Show prints the first screen and stats it reads. After that it prints
	/// a line only when the text changes.
	/// </summary>
	static string myLastScreen = "", myLastStats = "";

	static void Main()
	{
		// Reset empties the scene, input, preferences and time state and seeds Random with 1, so
		// the level below is built on a clean host.
		Host.Reset();

		myPlayer = Level.Player();
		Host.Make("Side panel").AddComponent<GUIBaseSide>().myGuiPic = Level.Tex("Side panel");

		Level.StartVars();

		ConversationScreen talk = Host.Make("Hermit", "Untagged", 0, 0, 20).AddComponent<ConversationScreen>();
		talk.myText = "HERMIT: Thou seekest goblets? Wilt thou hear of them?";
		talk.myDialogTreeSwitch = 1;
		talk.myDialogChoice1 = Level.Tex("Yea");
		talk.myDialogChoice2 = Level.Tex("Nay");
		talk.myResponse1 = "HERMIT: They lie deeper than the toads dare crawl.";
		talk.myResponse2 = "HERMIT: Then begone.";

		myEnemy = Host.Make("Goblin", "Enemy", 0, 0, 45);
		myEnemy.AddComponent<CharacterController>();
		myEnemy.AddComponent<MeshRenderer>();
		myEnemy.AddComponent<HitPoints>();
		myEnemy.AddComponent<MoveTowardsPlayer>();
		EnemyCollideScript bite = myEnemy.AddComponent<EnemyCollideScript>();
		bite.myEnemyParent = myEnemy;
		bite.myEnemyRenderer = myEnemy;

		Console.WriteLine("Walk to the hermit");
		Host.Axis("Vertical", 1);
		Run(20);
		Host.Axis("Vertical", 0);
		Console.WriteLine("Talk");
		Host.Press("Talk");
		Run(1);
		Console.WriteLine("Choose Yea");
		// ClickButton looks for the last button drawn with this texture and throws when there is
		// none, so the frames after Talk have to have drawn Yea first.
		Host.ClickButton(talk.myDialogChoice1);
		Run(1);
		Console.WriteLine("Click to close");
		Host.Click(10, 10);
		Run(1);
		Console.WriteLine("Pray");
		Host.Press("Pray");
		Run(40);
		Console.WriteLine("Walk on toward the goblin");
		Host.Axis("Vertical", 1);
		// Walks until hit points differ from this value, for at most 200 frames: 4 seconds of game
		// time at the default 0.02 s step and a time scale of 1.
		float myHitpoints = myPlayer.GetComponent<HitPoints>().myHitpoints;
		for (int i = 0; i < 200 && myPlayer.GetComponent<HitPoints>().myHitpoints == myHitpoints; i++)
			Run(1);
		Host.Axis("Vertical", 0);
		Run(1);
		foreach (string e in Host.Errors)
			Console.WriteLine("error: " + e);
	}

	// Steps frames; the host's only physics is the goblin's touch.
	static void Run(int frames)
	{
		for (int i = 0; i < frames; i++)
		{
			// Within 1.5 units, the goblin's components that have OnTriggerStay get the player's
			// controller, before the frame runs.
			if (Vector3.Distance(myPlayer.transform.position, myEnemy.transform.position) < 1.5f)
				myEnemy.SendMessage("OnTriggerStay", myPlayer.GetComponent<CharacterController>());
			Host.Step();
			Show();
		}
	}

	static void Show()
	{
		// These are the texts of the labels drawn in the frame just stepped, joined in the order
		// they were drawn.
		string screen = string.Join(" | ", Host.Labels());
		if (screen != myLastScreen)
			Console.WriteLine("  screen: " + (myLastScreen = screen));
		GUICounter counter = myPlayer.GetComponent<GUICounter>();
		string stats = string.Format("hit points {0}, hunger {1}, mood {2}, corruption {3}, goblets {4}, meat {5}",
			myPlayer.GetComponent<HitPoints>().myHitpoints, myPlayer.GetComponent<HungerScript>().myHungerGauge,
			myPlayer.GetComponent<DepressionSystem>().myDepression, counter.myCorruption, counter.myGobletCount, counter.myMeatCount);
		if (stats != myLastStats)
			Console.WriteLine("  player: " + (myLastStats = stats));
	}
}
