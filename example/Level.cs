using StandIn;
using UnityEngine;

// What a level's scene holds for the scripts: the Player with its usual parts and the StartVars
// object. The example's level and the tests' scenes are built with these.
public static class Level
{
	public static Texture2D Tex(string name) { return new Texture2D(64, 64) { name = name }; }

	// A prefab tagged with its own name, so that its copies can be found.
	public static GameObject Prefab(string name) { return Host.Prefab(Host.Make(name, name)); }

	public static GameObject Player(float x = 0, float z = 0)
	{
		GameObject p = Host.Make("Toad", "Player", x, 0, z);
		p.AddComponent<CharacterController>();
		p.AddComponent<AudioSource>();
		p.AddComponent<HitPoints>();
		p.AddComponent<HungerScript>();
		p.AddComponent<DepressionSystem>();
		p.AddComponent<GUICounter>();
		p.AddComponent<GUIScriptBase>();
		PrayScript pray = p.AddComponent<PrayScript>();
		pray.myPrayerTransform = p;
		pray.myMeat = Prefab("Meat");
		pray.myGoblet = Prefab("Goblet");
		pray.myBull = Prefab("Bull");
		pray.myPyramid = Prefab("Pyramid");
		p.AddComponent<SleepScript>().enabled = false;
		EatingScript eat = p.AddComponent<EatingScript>();
		eat.enabled = false;
		eat.myYeaButton = Tex("Yea");
		eat.myNayButton = Tex("Nay");
		p.AddComponent<SimpleWalk>();
		return p;
	}

	public static GameObject StartVars()
	{
		GameObject s = Host.Make("StartVars", "StartVars");
		s.AddComponent<StartingVariableSet>();
		s.AddComponent<SigilMasterList>().myBaseSigils = new[] { Tex("Eye"), Tex("Moon") };
		return s;
	}
}
