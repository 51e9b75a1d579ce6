/*
 * Runs a timed interlude scene. On start it places the player at one of five random start points.
 * Each frame it reads the active save slot from a Loader-tagged object and waits for a delay that
 * grows with that slot's stored corrupt count. Once the delay has passed, it loads the level saved
 * for that slot.
 */
using System;
using UnityEngine;

[Serializable]
public class DreamSeq : MonoBehaviour
{
	public Transform myStartPoint1;
	public Transform myStartPoint2;
	public Transform myStartPoint3;
	public Transform myStartPoint4;
	public Transform myStartPoint5;
	public float myTimer;
	public GameObject myPlayer;
	public int myCorruptCount;
	public int mySceneChange;

	public DreamSeq()
	{
		myTimer = 0;
		myCorruptCount = 0;
		mySceneChange = 0;
	}

	public void Start()
	{
		Time.timeScale = 1;
		myTimer = 0;
		// Int Range excludes its max, so rand is 1 to 5 and each start point is equally likely.
		var rand = UnityEngine.Random.Range(1, 6);
		myPlayer = GameObject.FindWithTag("Player");
		if (rand <= 1) myPlayer.transform.position = myStartPoint1.position;
		if (rand > 1 && rand <= 2) myPlayer.transform.position = myStartPoint2.position;
		if (rand > 2 && rand <= 3) myPlayer.transform.position = myStartPoint3.position;
		if (rand > 3 && rand <= 4) myPlayer.transform.position = myStartPoint4.position;
		if (rand > 4) myPlayer.transform.position = myStartPoint5.position;
	}

	public void Update()
	{
		myTimer += Time.deltaTime;
		// Without a Loader-tagged object nothing happens and no level loads; the lookup repeats
		// every frame.
		var loadSlot = GameObject.FindWithTag("Loader");
		if (loadSlot != null)
		{
			var loadRef = (LoaderRef) loadSlot.GetComponent("LoaderRef");
			if (loadRef.myLoadSlot == 1)
				myCorruptCount = PlayerPrefs.GetInt("CorruptCount1");
			if (loadRef.myLoadSlot == 2)
				myCorruptCount = PlayerPrefs.GetInt("CorruptCount2");
			if (loadRef.myLoadSlot == 3)
				myCorruptCount = PlayerPrefs.GetInt("CorruptCount3");
			// Delay tiers: up to 80 waits 1 s, 81-130 waits 2 s, 131-179 waits 4 s, 180 and above
			// waits 8 s. A count of 150 loads once myTimer reaches 4.
			if (myCorruptCount <= 80 && myTimer >= 1) mySceneChange = 1;
			if (myCorruptCount > 80 && myCorruptCount <= 130 && myTimer >= 2) mySceneChange = 1;
			if (myCorruptCount > 130 && myCorruptCount < 180 && myTimer >= 4) mySceneChange = 1;
			if (myCorruptCount >= 180 && myTimer >= 8) mySceneChange = 1;
			// A slot outside 1-3 can still set the flag but loads nothing.
			if (mySceneChange == 1 && loadRef.myLoadSlot == 1)
			Application.LoadLevel(PlayerPrefs.GetString("LevelName1"));
			if (mySceneChange == 1 && loadRef.myLoadSlot == 2)
			Application.LoadLevel(PlayerPrefs.GetString("LevelName2"));
			if (mySceneChange == 1 && loadRef.myLoadSlot == 3)
			Application.LoadLevel(PlayerPrefs.GetString("LevelName3"));
			
		}
	}
}
