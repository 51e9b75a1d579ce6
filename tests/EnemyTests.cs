/*
 * Tests the enemy, spawner and pickup scripts by building objects, running frames through Host and
 * reading back positions, angles, hit points, enabled flags, renderer textures and played clips.
 * Times are checked in frames, so a cooldown or spawn timer is pinned between two step counts.
 * Contacts go through Touch, naming OnTriggerStay or OnTriggerExit where the script under test
 * needs that message.
 */
using StandIn;
using UnityEngine;
using Xunit;
using static Level;

public class EnemyTests : Game
{
	/// <summary>
	/// Makes an Enemy-tagged object at the given point with a character controller, mesh renderer
	/// and hit points, then adds the script T after them.
	/// </summary>
	static GameObject Mover<T>(string name, float x, float y, float z) where T : MonoBehaviour, new()
	{
		GameObject o = Host.Make(name, "Enemy", x, y, z);
		o.AddComponent<CharacterController>();
		o.AddComponent<MeshRenderer>();
		o.AddComponent<HitPoints>();
		o.AddComponent<T>();
		return o;
	}

	[Fact]
	public void WalkingChaserTurnsToThePlayerAndWalksAtItInRange()
	{
		Player();
		GameObject near = Mover<MoveTowardsPlayer>("Near", 0, 2, 20);
		GameObject far = Mover<MoveTowardsPlayer>("Far", 0, 0, 31);
		// After 10 frames the near chaser faces 180 degrees about y with no pitch despite starting
		// at height 2, has gone from z 20 to 19 and is at y 0; the one at z 31 is out of range and
		// has not moved.
		Host.Step(10);
		Assert.Equal(180, near.transform.eulerAngles.y, 1);
		Assert.Equal(0, near.transform.eulerAngles.x, 1);
		Assert.Equal(19, near.transform.position.z, 2);
		Assert.Equal(0, near.transform.position.y);
		Assert.Equal(31, far.transform.position.z);
	}

	[Fact]
	public void FlyingChaserPublishesItsSigilsAndFliesAtThePlayer()
	{
		Player();
		GameObject vars = StartVars();
		GameObject bat = Mover<FlyTowardsPlayer>("Bat", 0, 5, 20);
		FlyTowardsPlayer f = Get<FlyTowardsPlayer>(bat);
		f.myEnemySigil1 = Tex("S1");
		f.myEnemySigil3 = Tex("S3");
		f.myEnemySigil6 = Tex("S6");
		// Two frames let the bat write its sigils into the eight-slot list in the doubled layout
		// (sigil 1 at 0, sigil 3 at 3, sigil 6 at 7), set myAttackSwitch and close 0.2 of its 20
		// units.
		Host.Step(2);
		SigilMasterList list = Get<SigilMasterList>(vars);
		Assert.Same(f.myEnemySigil1, list.myDescriptionSigils[0]);
		Assert.Same(f.myEnemySigil3, list.myDescriptionSigils[3]);
		Assert.Same(f.myEnemySigil6, list.myDescriptionSigils[7]);
		Assert.Equal(1, list.myAttackSwitch);
		Assert.Equal(19.8f, bat.transform.position.z, 3);
	}

	[Fact]
	public void FollowerHaltsWithinItsDistance()
	{
		Player();
		StartVars();
		GameObject princess = Mover<PrincessMove>("Princess", 0, 0, 20);
		// From 20 away, after 150 frames the princess is between 6.8 and 7 and does not move in 10
		// more.
		Host.Step(150);
		float d = princess.transform.position.z;
		Assert.True(d <= 7 && d > 6.8f, d.ToString());
		Host.Step(10);
		Assert.Equal(d, princess.transform.position.z);
	}

	[Fact]
	public void ContactDamageOncePerCooldownThenTheChaserComesBack()
	{
		GameObject p = Player();
		GameObject enemy = Mover<MoveTowardsPlayer>("Enemy", 0, 0, 2);
		GameObject trigger = Host.Make("Trigger");
		EnemyCollideScript e = trigger.AddComponent<EnemyCollideScript>();
		e.myEnemyParent = enemy;
		e.myEnemyRenderer = enemy;
		e.myEnemyAnimation = Tex("Walk");
		e.myEnemyAttackAnimation = Tex("Bite");
		e.myHurtSound = new AudioClip("Ouch");
		Host.Step(1);
		// Two touches in one frame cost one hit point and play one hurt sound; the bite texture
		// shows and the chaser stops.
		Touch(trigger, p, "OnTriggerStay");
		Touch(trigger, p, "OnTriggerStay");
		Assert.Equal(4, Get<HitPoints>(p).myHitpoints);
		Assert.Equal(new[] { e.myHurtSound }, Host.Played(p.audio));
		Assert.Same(e.myEnemyAttackAnimation, enemy.renderer.material.mainTexture);
		Assert.False(Get<MoveTowardsPlayer>(enemy).enabled);
		// A touch 49 frames after the hit does nothing and one 51 frames after hits again, so the
		// cooldown ends between them.
		Host.Step(49);
		Touch(trigger, p, "OnTriggerStay");
		Assert.Equal(4, Get<HitPoints>(p).myHitpoints);
		Host.Step(2);
		Touch(trigger, p, "OnTriggerStay");
		Assert.Equal(3, Get<HitPoints>(p).myHitpoints);
		// After leaving the trigger, within 52 frames the walk texture and the chaser return.
		Touch(trigger, p, "OnTriggerExit");
		Host.Step(52);
		Assert.Same(e.myEnemyAnimation, enemy.renderer.material.mainTexture);
		Assert.True(Get<MoveTowardsPlayer>(enemy).enabled);
	}

	[Fact]
	public void BattleIsFoughtWithTheButtonsUntilTheEnemyDies()
	{
		GameObject p = Player();
		Get<HitPoints>(p).myHitpoints = 100;
		GameObject enemy = Mover<MoveTowardsPlayer>("Goblin", 0, 0, 2);
		BattleScript b = enemy.AddComponent<BattleScript>();
		b.enabled = false;
		b.myEnemyName = "Goblin";
		b.myEnemyParent = enemy;
		b.myEnemyDamage1 = b.myEnemyDamage2 = b.myEnemyDamage3 = 2;
		b.myEnemyChopDamage = b.myEnemyChokeDamage = b.myEnemyClubDamage = 1;
		b.myEnemyDeathText = "falls dead.";
		b.myCutButton = Tex("Cut");
		b.myChokeButton = Tex("Choke");
		b.myClubButton = Tex("Club");
		b.myFleeButton = Tex("Flee");
		// The enemy's 4 hit points against blows of 1 keep the fight short; the player's 100
		// absorb the enemy's blows of 2.
		Get<HitPoints>(enemy).myHitpoints = 4;
		GameObject trigger = Host.Make("Trigger");
		BattleCollideScript c = trigger.AddComponent<BattleCollideScript>();
		c.myEnemyParent = enemy;
		c.myEnemyRenderer = enemy;
		Host.Step(1);
		// The touch enables the battle and stops the chaser; the next frame stops time, the goblin
		// strikes for 2 (100 to 98) and the player's text announces the attack.
		Touch(trigger, p, "OnTriggerStay");
		Assert.True(b.enabled);
		Assert.False(Get<MoveTowardsPlayer>(enemy).enabled);
		Host.Step(1);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(98, Get<HitPoints>(p).myHitpoints);
		Assert.StartsWith("Goblin attacked!", Text(p));
		// Fleeing ends the battle and restarts time, with no more damage to either side.
		Host.ClickButton(b.myFleeButton);
		Assert.False(b.enabled);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(98, Get<HitPoints>(p).myHitpoints);
		Assert.Equal(4, Get<HitPoints>(enemy).myHitpoints);
		Host.Step(60);
		Touch(trigger, p, "OnTriggerStay");
		Host.Step(1);
		Assert.Equal(0, Time.timeScale);
		Texture2D[] buttons = { b.myCutButton, b.myChokeButton, b.myClubButton };
		// Cut, choke and club in turn, at most 30 clicks, until the goblin's 4 hit points are
		// gone; time is 0 while it lives and 1 after the killing click.
		for (int i = 0; i < 30 && Get<HitPoints>(enemy).myHitpoints > 0; i++)
		{
			Host.ClickButton(buttons[i % 3]);
			Assert.Equal(Get<HitPoints>(enemy).myHitpoints > 0 ? 0 : 1, Time.timeScale);
		}
		Assert.Equal(0, Get<HitPoints>(enemy).myHitpoints);
		Host.Step(10);
		// The death line appears exactly once in the player's text, the name leaves the screen,
		// and the player has taken blows beyond the first.
		Assert.Equal(2, Text(p).Split("Goblin falls dead.").Length);
		Assert.Equal(1, Time.timeScale);
		Assert.DoesNotContain("Goblin", Host.Labels());
		Assert.True(Get<HitPoints>(p).myHitpoints < 98);
	}

	[Fact]
	public void WaypointsAreWalkedInTurnAndLooped()
	{
		GameObject racer = Mover<Point2Point>("Racer", 0, 0, 0);
		Point2Point w = Get<Point2Point>(racer);
		// Four corners of a 10 by 10 square, walked from P0 with 3 as the last index and looping
		// on.
		w.myPointArray = new[] { Host.Make("P0"), Host.Make("P1", "Untagged", 0, 0, 10), Host.Make("P2", "Untagged", 10, 0, 10), Host.Make("P3", "Untagged", 10, 0, 0) };
		w.myNextPoint = w.myPointArray[0];
		w.myPointNo = 3;
		w.myLoop = 1;
		int reached = 0;
		float closestToLast = 100;
		for (int i = 0; i < 300; i++)
		{
			Host.Step(1);
			if (reached == 0 && w.myCounter == 2)
				reached = 1;
			if (reached == 1 && w.myCounter == 1)
				reached = 2;
			closestToLast = System.Math.Min(closestToLast, Vector3.Distance(racer.transform.position, w.myPointArray[3].transform.position));
		}
		// Looping, the counter reaches 2 and then returns to 1, and the racer never comes within 5
		// of P3, so the wrap comes before the last point; it ends within 12 of P1.
		Assert.Equal(2, reached);
		Assert.True(closestToLast > 5);
		Assert.True(Vector3.Distance(racer.transform.position, w.myPointArray[1].transform.position) < 12);
		// With looping off, the route stops at index 3, within 1 of P3.
		w.myLoop = 0;
		Host.Step(300);
		Assert.Equal(3, w.myCounter);
		Assert.True(Vector3.Distance(racer.transform.position, w.myPointArray[3].transform.position) < 1);
	}

	[Fact]
	public void SpawnersSpawnInRangeOnTheTimerUpToTheCap()
	{
		Player();
		GameObject near = Host.Make("Spawner", "Untagged", 0, 0, 40);
		near.AddComponent<SpawnEnemy>().myEnemy = Prefab("Imp");
		GameObject far = Host.Make("Spawner", "Untagged", 0, 0, 41);
		far.AddComponent<SpawnEnemy>().myEnemy = Prefab("Imp");
		// The spawner 40 away spawns one imp and is removed; the one at 41 stays, so the range
		// lies between them.
		Host.Step(2);
		Assert.Equal(1, Count("Imp"));
		Assert.True(near == null && far != null);

		GameObject racer = Prefab("Racer");
		racer.AddComponent<CharacterController>();
		Point2Point route = racer.AddComponent<Point2Point>();
		route.myPointArray = new GameObject[8];
		route.myLoop = 1;
		SpawnEveryX x = Host.Make("Start").AddComponent<SpawnEveryX>();
		x.myEnemy = racer;
		x.myMaxAmount = 1;
		x.myWaypoint1 = Host.Make("W1", "Untagged", 0, 0, 20);
		x.myWaypoint2 = Host.Make("W2", "Untagged", 0, 0, 30);
		x.myWaypoint3 = Host.Make("W3", "Untagged", 10, 0, 30);
		x.myWaypoint4 = Host.Make("W4", "Untagged", 20, 0, 30);
		x.myWaypoint5 = Host.Make("W5", "Untagged", 20, 0, 20);
		x.myWaypoint6 = Host.Make("W6", "Untagged", 20, 0, 10);
		x.myWaypoint7 = Host.Make("W7", "Untagged", 10, 0, 10);
		// The first racer appears between frames 199 and 201.
		Host.Step(199);
		Assert.Equal(0, Count("Racer"));
		Host.Step(2);
		Assert.Equal(1, Count("Racer"));
		// The prefab's own route stays blank; the spawned copy gets W1 first and 7 as its last
		// index.
		Assert.Null(route.myNextPoint);
		Assert.Null(route.myPointArray[0]);
		Point2Point first = Get<Point2Point>(GameObject.FindWithTag("Racer"));
		Assert.Same(x.myWaypoint1, first.myPointArray[0]);
		Assert.Equal(7, first.myPointNo);
		int reached = 0;
		// Within 1500 frames the copy reaches W7 and then heads for W2 again.
		for (int i = 0; i < 1500; i++)
		{
			Host.Step(1);
			if (reached == 0 && first.myNextPoint == x.myWaypoint7)
				reached = 1;
			if (reached == 1 && first.myNextPoint == x.myWaypoint2)
				reached = 2;
		}
		Assert.Equal(2, Count("Racer"));
		Assert.Equal(2, reached);

		GameObject mother = Host.Make("Mother", "Untagged", 0, 0, 10);
		mother.AddComponent<MeshRenderer>();
		EnemySpawnsEnemies m = mother.AddComponent<EnemySpawnsEnemies>();
		m.myMonster = Prefab("Spawn");
		m.mySpawnPos = mother;
		m.myEnemyRenderer = mother;
		m.myEnemyAttackAnimation = Tex("Birth");
		m.myEnemyNormalAnimation = Tex("Rest");
		// The mother spawns at once and shows the birth texture; after 70 frames it rests with
		// still one spawn; once that spawn is destroyed, 70 frames bring a new one and the birth
		// texture again.
		Host.Step(1);
		Assert.Equal(1, Count("Spawn"));
		Assert.Same(m.myEnemyAttackAnimation, mother.renderer.material.mainTexture);
		Host.Step(70);
		Assert.Equal(1, Count("Spawn"));
		Assert.Same(m.myEnemyNormalAnimation, mother.renderer.material.mainTexture);
		Object.Destroy(GameObject.FindWithTag("Spawn"));
		Host.Step(70);
		Assert.Equal(1, Count("Spawn"));
		Assert.Same(m.myEnemyAttackAnimation, mother.renderer.material.mainTexture);
	}

	[Fact]
	public void BlinkDogJumpsThroughItsFivePointsOneASecond()
	{
		GameObject dog = Host.Make("Dog");
		BlinkDog b = dog.AddComponent<BlinkDog>();
		b.myPos1 = Host.Make("1", "Untagged", 1, 0, 0);
		b.myPos2 = Host.Make("2", "Untagged", 2, 0, 0);
		b.myPos3 = Host.Make("3", "Untagged", 3, 0, 0);
		b.myPos4 = Host.Make("4", "Untagged", 4, 0, 0);
		b.myPos5 = Host.Make("5", "Untagged", 5, 0, 0);
		// Still at x 0 after 49 frames; readings 51 frames apart then give points 1 to 5 and back
		// to 1.
		Host.Step(49);
		Assert.Equal(0, dog.transform.position.x);
		float[] seen = new float[6];
		for (int i = 0; i < 6; i++)
		{
			Host.Step(51);
			seen[i] = dog.transform.position.x;
		}
		Assert.Equal(new float[] { 1, 2, 3, 4, 5, 1 }, seen);
	}

	[Fact]
	public void ProjectileMovesTowardThePlayer()
	{
		Player(-10, 0);
		GameObject shot = Host.Make("Shot", "Untagged", 0, 0, 5);
		shot.AddComponent<CharacterController>();
		shot.AddComponent<ProjectileScript>().mySpeed = 50;
		// After 20 frames the shot lies between its start (x 0, z 5) and the player at x -10, z 0,
		// on the line where z/5 equals (x+10)/10; for example x -5 with z 2.5 gives 0.5 on both
		// sides.
		Host.Step(20);
		Vector3 at = shot.transform.position;
		Assert.True(at.x < -0.5f && at.z < 5 && at.z > 0, at.ToString());
		Assert.Equal(at.z / 5, (at.x + 10) / 10, 2);
	}

	[Fact]
	public void RemoversTakeThingsAway()
	{
		GameObject p = Player();
		GameObject timed = Host.Make("Timed");
		timed.AddComponent<DestroyAfterX>();
		GameObject trap = Host.Make("Trap");
		trap.AddComponent<DestroyEnemyTrigger>();
		GameObject enemy = Host.Make("Enemy", "Enemy");
		// The timed object survives 99 frames and is gone by 101.
		Host.Step(99);
		Assert.True(timed != null);
		Host.Step(2);
		Assert.True(timed == null);
		// The trap removes the Enemy-tagged object and leaves the player.
		Touch(trap, p);
		Touch(trap, enemy);
		Host.Step(1);
		Assert.True(p != null && enemy == null);
	}

	[Fact]
	public void PickupsSoundAndGoAndGruelComesBack()
	{
		GameObject p = Player();
		GameObject goblet = Host.Make("Goblet");
		AudioClip ding = new AudioClip("Ding"), fake = new AudioClip("Fake"), slurp = new AudioClip("Slurp");
		goblet.AddComponent<DestroyOnCollide>().myCollectSound = ding;
		GameObject falseGoblet = Host.Make("False");
		falseGoblet.AddComponent<FalseGoblet>().myGobletSFX = fake;
		GameObject gruel = Host.Make("Gruel");
		gruel.AddComponent<MeshRenderer>();
		gruel.AddComponent<AudioSource>();
		gruel.AddComponent<RespawningGruel>().myGruelSound = slurp;
		Host.Step(1);
		// The goblet ignores the rock; the goblet and the false goblet each play their sound on
		// the player and go, while the gruel, touched twice, plays its slurp once on its own
		// source and only hides.
		Touch(goblet, Host.Make("Rock"));
		Touch(goblet, p);
		Touch(falseGoblet, p);
		Touch(gruel, p);
		Touch(gruel, p);
		Host.Step(1);
		Assert.True(goblet == null && falseGoblet == null && gruel != null);
		Assert.Equal(new[] { ding, fake }, Host.Played(p.audio));
		Assert.Equal(new[] { slurp }, Host.Played(gruel.audio));
		Assert.False(gruel.renderer.enabled);
		// The gruel stays hidden through 311 frames and shows again by 316.
		Host.Step(310);
		Assert.False(gruel.renderer.enabled);
		Host.Step(5);
		Assert.True(gruel.renderer.enabled);
	}
}
