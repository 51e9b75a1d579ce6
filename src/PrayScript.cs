/*
 * Runs a timed prayer: while myPrayerSwitch is 1, it counts frames, and on the thirtieth it raises
 * the player's depression and corruption, plays a sound, rolls an outcome and starts a cooldown.
 * The outcome text comes from one of three tables chosen by corruption, and some outcomes also
 * spawn a prefab at myPrayerTransform. Messages go to the GUIScriptBase on this object, while
 * depression and corruption sit on components of the Player-tagged object. This script only reads
 * myPrayerSwitch and never sets it.
 */
using UnityEngine;

[System.Serializable]
public class PrayScript : MonoBehaviour {

	/// <summary>
	/// Spawn point for prayer rewards. Pyramids appear 3 units above it.
	/// </summary>
	public GameObject myPrayerTransform;
	public GameObject myMeat;
	public GameObject myGoblet;
	public GameObject myBull;
	public GameObject myPyramid;
	public AudioClip myLaugh;
    public int myPrayerSwitch;
	public int mySoundSwitch;
	public int myPrayerCounter;
	/// <summary>
	/// Counts frames, not seconds, so the 30-frame wait is shorter in real time at higher frame
	/// rates.
	/// </summary>
	public int myPrayTimer;
	public AudioClip myPrayEffect;
	/// <summary>
	/// Holds a roll for one frame only: each outcome branch sets it back to 0, so its message and
	/// spawn happen once.
	/// </summary>
	public int myRand;
	/// <summary>
	/// Set to 1 during the cooldown, which blocks the prayer branch until myTimer reaches 250.
	/// </summary>
	public int myPrayerTimeOut;
	public float myTimer;
	
	// Use this for initialization
	public PrayScript() {
		myPrayerSwitch = 0;
		mySoundSwitch = 0;
		myPrayerCounter = 0;
		myPrayTimer = 0;
		myRand = 0;
		myPrayerTimeOut = 0;
		myTimer = 0;
	}
	
	// Update is called once per frame
	public void Update () {

		// These lookups run every frame and need the Player tag and both player components to
		// exist.
		GameObject myPlayer = GameObject.FindWithTag ("Player");
		DepressionSystem myDepSystem = (DepressionSystem)myPlayer.gameObject.GetComponent("DepressionSystem");		
		GUICounter myCounter = (GUICounter)myPlayer.gameObject.GetComponent("GUICounter");		
		// Unlike the two lookups above, the GUI component is taken from this object, not from the
		// player.
		GUIScriptBase myGuiBase = (GUIScriptBase)transform.gameObject.GetComponent("GUIScriptBase");		
		
		if(myPrayerSwitch == 1 && myPrayerTimeOut == 0)
		{
			myPrayTimer = myPrayTimer + 1;
			
			if(myPrayTimer >= 30)
			{
			// Integer Random.Range excludes 13, giving 0 to 12. Rolls of 0 and 12 match no branch
			// below, so that prayer shows no message and spawns nothing, yet the depression and
			// corruption gains still apply.
			myRand = Random.Range(0,13);
			myDepSystem.myDepression = myDepSystem.myDepression + 40;
			myCounter.myCorruption = myCounter.myCorruption + 3;
			this.audio.PlayOneShot(myPrayEffect);
			// The timeout blocks this branch from the next frame on, but the tier checks below
			// still run in this frame and use the new roll.
			myPrayerTimeOut = 1;
	
			myPrayTimer = 0;
	
			// Clears the prayer flag on the GUI component. This script's own myPrayerSwitch keeps
			// its value.
			myGuiBase.myPrayerSwitch = 0;
			}
			
			// The tier is chosen from corruption after this frame's +3. For example, 68 before the
			// prayer becomes 71 and uses the middle table. On frames without a roll, myRand is 0
			// and no branch fires.
			if(myCounter.myCorruption <= 70)
			{
				if(myRand >= 1 && myRand < 2)
				{
				myGuiBase.myText = "You gain some insight into your condition.";
				myRand = 0;
				}
				
				if(myRand >= 2 && myRand < 3)
				{
				myGuiBase.myText = "You feel the strength of the Grotto returning to your veins.";
				myRand = 0;
				}
				
				if(myRand >= 3 && myRand < 4)
				{
				myGuiBase.myText = "A moment's contemplation reveals a terrible truth.";
				myRand = 0;
				}
				
				if(myRand >= 4 && myRand < 5)
				{
				myGuiBase.myText = "Don't do that.";
				myRand = 0;
				}
				
				if(myRand >= 5 && myRand < 6)
				{
				Instantiate(myMeat, myPrayerTransform.transform.position, Quaternion.identity);
				myGuiBase.myText = "You uncover a clod of usable Meat.";
				myRand = 0;
				}
				
				if(myRand >= 6 && myRand < 7)
				{
				myGuiBase.myText = "You feel a shadow passing over you.";
				myRand = 0;
				}
				
				if(myRand >= 7 && myRand < 8)
				{
				Instantiate(myGoblet, myPrayerTransform.transform.position, Quaternion.identity);
				myGuiBase.myText = "You observe a usable Goblet on the ground ahead.";
				myRand = 0;
				}
				
				if(myRand >= 8 && myRand < 9)
				{
				myGuiBase.myText = "A voice seems to whisper on the wind.";
				myRand = 0;
				}
				
				if(myRand >= 9 && myRand < 10)
				{
				myGuiBase.myText = "[GOBBO] recieves your prayers in silence...";
				myRand = 0;
				}
				
				if(myRand >= 10 && myRand < 11)
				{
				myGuiBase.myText = "Something beckons from the back of your mind.";
				myRand = 0;
				}
				
				if(myRand >= 11 && myRand < 12)
				{
				myGuiBase.myText = "You ponder the inscrutabilities of fate.";
				myRand = 0;
				}
			}
			
			// The middle tier covers 71 to 140 inclusive. Several of its outcomes spawn a goblet,
			// a pyramid or the bull as well as showing text.
			if(myCounter.myCorruption > 70 && myCounter.myCorruption <= 140)
			{
				if(myRand >= 1 && myRand < 2)
				{
				myGuiBase.myText = "A black tide is sweeping through your thoughts.";
				myRand = 0;
				}
				
				if(myRand >= 2 && myRand < 3)
				{
				myGuiBase.myText = "A warm, feverish pall departs from your brain - the chill sinks in.";
				myRand = 0;
				}
				
				if(myRand >= 3 && myRand < 4)
				{
				Instantiate(myGoblet, myPrayerTransform.transform.position, Quaternion.identity);
				myGuiBase.myText = "God loves you.";
				myRand = 0;
				}
				
				if(myRand >= 4 && myRand < 5)
				{
				myGuiBase.myText = "Pausing to defecate helps relieve your spirit & ghastly bowels.";
				myRand = 0;
				}
				
				if(myRand >= 5 && myRand < 6)
				{
				myGuiBase.myText = "[XXXXX] recieves your prayers in silence...";
				myRand = 0;
				}
				
				if(myRand >= 6 && myRand < 7)
				{
				myGuiBase.myText = "Perpetual terror briefly departs under influence of ritual.";
				myRand = 0;
				}
				
				if(myRand >= 7 && myRand < 8)
				{
				Instantiate(myGoblet, myPrayerTransform.transform.position, Quaternion.identity);
				myGuiBase.myText = "A gift from the heavens! You gladly scoop up the goblet.";
				myRand = 0;
				}
				
				if(myRand >= 8 && myRand < 9)
				{
				myGuiBase.myText = "You have broken the Goblet Grotto Users License! Please hold as stipulated while we replace all files in your computer with lists of Swears. ";
				myRand = 0;
				}
				
				if(myRand >= 9 && myRand < 10)
				{
				// The pyramid is raised 3 units above the spawn point, unlike the other spawned
				// prefabs.
				Instantiate(myPyramid, new Vector3(myPrayerTransform.transform.position.x,myPrayerTransform.transform.position.y + 3,myPrayerTransform.transform.position.z), Quaternion.identity);
				myGuiBase.myText = "You are doomed! You are doomed!";
				myRand = 0;
				}
				
				if(myRand >= 10 && myRand < 11)
				{
				myGuiBase.myText = "A voice calls to you once more through the fog. You're getting closer...";
				myRand = 0;
				}
				
				if(myRand >= 11 && myRand < 12)
				{
				// A volume scale of 5 plays the laugh louder than the clip's normal level.
				this.audio.PlayOneShot(myLaugh,5);
				Instantiate(myBull, myPrayerTransform.transform.position, Quaternion.identity);
				myGuiBase.myText = "You ponder the inscrutabilities of Faith.";
				myRand = 0;
				}
				
				
			}
			
			// There is no upper limit here, so this table covers all corruption above 140.
			if(myCounter.myCorruption > 140)
			{
				if(myRand >= 1 && myRand < 2)
				{
				myGuiBase.myText = "A voice caHEY FUCKER";
				myRand = 0;
				}
				
				if(myRand >= 2 && myRand < 3)
				{
				this.audio.PlayOneShot(myLaugh,5);
				myGuiBase.myText = "GETGOBver fog and miFUCKER paths through night of GET GOBLET";
				myRand = 0;
				}
				
				if(myRand >= 3 && myRand < 4)
				{
				Instantiate(myGoblet, myPrayerTransform.transform.position, Quaternion.identity);
				myGuiBase.myText = "PERK UP COWBOY WELOME? FUCKER";
				myRand = 0;
				}
				
				if(myRand >= 4 && myRand < 5)
				{
				myGuiBase.myText = "COLLECT THE GOBLETS FUCKYOU";
				myRand = 0;
				}
				
				if(myRand >= 5 && myRand < 6)
				{
				myGuiBase.myText = "PRAYING REALISE YES MORE GOBLETS COLECT YOURGOAL";
				myRand = 0;
				}
				
				if(myRand >= 6 && myRand < 7)
				{
				myGuiBase.myText = "DO YOU LOVE ME CUNT";
				myRand = 0;
				}
				
				if(myRand >= 7 && myRand < 8)
				{
				this.audio.PlayOneShot(myLaugh,5);
				Instantiate(myGoblet, myPrayerTransform.transform.position, Quaternion.identity);
				myGuiBase.myText = "LESS TALK EVER LESS MOREGOBLESS";
				myRand = 0;
				}
				
				if(myRand >= 8 && myRand < 9)
				{
				myGuiBase.myText = "REALLY DELETING COMPUTER UNLESS YOU COLLECT MORE GOBLETS NOW";
				myRand = 0;
				}
				
				if(myRand >= 9 && myRand < 10)
				{
				this.audio.PlayOneShot(myLaugh,5);
				Instantiate(myPyramid, new Vector3(myPrayerTransform.transform.position.x,myPrayerTransform.transform.position.y + 3,myPrayerTransform.transform.position.z), Quaternion.identity);
				myGuiBase.myText = "NOMORE FOOLING AROUND COLLECTR GOBELTS COWGRRL ;^0";
				myRand = 0;
				}
				
				if(myRand >= 10 && myRand < 11)
				{
				this.audio.PlayOneShot(myLaugh,5);
				myGuiBase.myText = "    :^0          ;^0              :^0";
				myRand = 0;
				}
				
				if(myRand >= 11 && myRand < 12)
				{
				this.audio.PlayOneShot(myLaugh,5);
				myGuiBase.myText = "GETMORE COBLETS";
				myRand = 0;
				}
			}
		}
		
		// The cooldown runs whatever myPrayerSwitch is, so it keeps counting even if praying is
		// switched off.
		if(myPrayerTimeOut == 1)
		{
			// The timer keeps its fraction, so it advances at any frame rate.
			myTimer = myTimer + 60 * Time.deltaTime;		
			// At 60 per second, 250 is reached after about 4.2 seconds.
			if(myTimer >= 250)
				{
				myPrayerTimeOut = 0;
				myTimer = 0;
				}
		}
		
	}	
		
}
