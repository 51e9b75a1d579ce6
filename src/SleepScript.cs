/*
 * Drives resting on its own object: each frame it disables SimpleWalk, fills a sleep gauge and
 * trades a full gauge for one hit point. On the first frame, and again whenever myRandomSwitch is
 * reset to 0, it draws a number from 0 to 9. That number, together with the GUICounter's
 * myCorruption band, picks one message for the GUIScriptBase text. Each message branch resets
 * myRand to 0, and 0 matches no branch, so a draw posts at most one message and later frames post
 * none.
 */
using UnityEngine;


[System.Serializable]
public class SleepScript : MonoBehaviour
{

    /// <summary>
    /// Gauge units gained per second of scaled time; at 0.8 the gauge fills after 1.25 seconds, and
    /// with timeScale at 0 it gains nothing.
    /// </summary>
    public float mySleepCounter = 0.8f;
    public int myNextSleep = 0;
	
    public int myTimerStart = 0;

    /// <summary>
    /// Climbs from 0 toward 1; at 1 or more it pays out a hit point and restarts at 0.
    /// </summary>
    public float mySleepGauge = 0;
	/// <summary>
	/// The drawn message index: 1 to 9 select a message, and 0 means none is pending.
	/// </summary>
	public int myRand = 0;
	/// <summary>
	/// 0 requests a new draw on the next Update; the draw sets it to 1, so the roll happens once
	/// until something resets it.
	/// </summary>
	public int myRandomSwitch = 0;
   
    void  Update (){
    	mySleepGauge += Time.deltaTime * mySleepCounter;
    	SimpleWalk mySimpleWalkie = (SimpleWalk)transform.gameObject.GetComponent("SimpleWalk");
    	GUIScriptBase myMessageScript = (GUIScriptBase)transform.gameObject.GetComponent("GUIScriptBase");
    	GUICounter myCpuScript = (GUICounter)transform.gameObject.GetComponent("GUICounter");
    	// Walking stays off for every frame this component runs, since this is set again on each
    	// Update.
    	mySimpleWalkie.enabled = false;
    	if(myRandomSwitch == 0) {
    		// The integer overload of Random.Range excludes its upper bound, so this yields 0 to
    		// 9; a 0 shows no message, so about one draw in ten is silent.
    		myRand = Random.Range(0, 10);
    		myRandomSwitch = 1;
    	} 
    	// Corruption bands are up to 40, over 40 to 100, over 100 to 140, and over 140, and each
    	// band maps myRand 1 to 9 onto its own nine messages. For example, a corruption of 120
    	// with myRand 6 takes the third band's sixth branch.
    	if(myCpuScript.myCorruption <= 40) {
    		// Each range is one wide, so for the integer myRand each test amounts to an equality
    		// check.
    		if(myRand >= 1 && myRand < 2) {
    		 	myMessageScript.myText = "A moment's peaceful rest gives you courage to proceed.";
    			myRand = 0;
    		}
    		if(myRand >= 2 && myRand < 3) {
    		 	myMessageScript.myText = "A mysterious voice whispers [iceberg].";
    			myRand = 0;
    		}
    		if(myRand >= 3 && myRand < 4) {
    		 	myMessageScript.myText = "The warm embrace of sleep revives your spirits.";
    			myRand = 0;
    		}
    		if(myRand >= 4 && myRand < 5) {
    		 	myMessageScript.myText = "You dream of strange and enticing grottos...";
    			myRand = 0;
    		}
    		if(myRand >= 5 && myRand < 6) {
    		 	myMessageScript.myText = "You can feel your battered body mending under the influence of sleep.";
    			myRand = 0;
    		}
    		if(myRand >= 6 && myRand < 7) {
    		 	myMessageScript.myText = "You dream of Men tearing your body apart in the search for goblets.";
    			myRand = 0;
    		}
    		if(myRand >= 7 && myRand < 8) {
    		 	myMessageScript.myText = "You have a nightmare about being eaten alive.";
    			myRand = 0;
    		}
    		if(myRand >= 8 && myRand < 9) {
    		 	myMessageScript.myText = "You feel revitalised by the strange currents of sleep.";
    			myRand = 0;
    		}
    		if(myRand >= 9 && myRand < 10) {
    		 	myMessageScript.myText = "You feel a presence rush towards you.";
    			myRand = 0;
    		}
    	}
    	// Corruption over 40 and up to 100; a value below 0 falls in the first band and one above
    	// 140 in the last.
    	if(myCpuScript.myCorruption > 40 && myCpuScript.myCorruption <= 100) {
    		if(myRand >= 1 && myRand < 2) {
    		 	myMessageScript.myText = "This sleep has been unrestful; you have only wasted time.";
    			myRand = 0;
    		}
    		if(myRand >= 2 && myRand < 3) {
    		 	myMessageScript.myText = "A painful, insistent tapping inside your brain. You feel rested.";
    			myRand = 0;
    		}
    		if(myRand >= 3 && myRand < 4) {
    		 	myMessageScript.myText = "You dream unrestfully of being crushed beneath huge, tumbling stone blocks.";
    			myRand = 0;
    		}
    		if(myRand >= 4 && myRand < 5) {
    		 	myMessageScript.myText = "In the dream, you are wading through a wide pool of frogspawn as you seek to collect a goblet.";
    			myRand = 0;
    		}
    		if(myRand >= 5 && myRand < 6) {
    		 	myMessageScript.myText = "You sleep and wake after an indeterminate period of time. Nothing appears to have changed.";
    			myRand = 0;
    		}
    		if(myRand >= 6 && myRand < 7) {
    		 	myMessageScript.myText = "Your mouth tastes like tin.";
    			myRand = 0;
    		}
    		if(myRand >= 7 && myRand < 8) {
    		 	myMessageScript.myText = "In the dream, you have eaten all the goblets.";
    			myRand = 0;
    		}
    		if(myRand >= 8 && myRand < 9) {
    		 	myMessageScript.myText = "In the dream, a Talking Dog is trying to tell you something, but settles for savagely biting your genitals.";
    			myRand = 0;
    		}
    		if(myRand >= 9 && myRand < 10) {
    		 	myMessageScript.myText = "You become overwhelmed by an overwhelming presence.";
    			myRand = 0;
    		}
    	}
    	if(myCpuScript.myCorruption > 100 && myCpuScript.myCorruption <= 140) {
    		if(myRand >= 1 && myRand < 2) {
    		 	myMessageScript.myText = "Painful continuous ringing from behind your eyes gets worse as you pause.";
    			myRand = 0;
    		}
    		if(myRand >= 2 && myRand < 3) {
    		 	myMessageScript.myText = "The air down here thin and warm like breath toothinto sleep by";
    			myRand = 0;
    		}
    		if(myRand >= 3 && myRand < 4) {
    		 	myMessageScript.myText = "NOTENUFF GOBLET";
    			myRand = 0;
    		}
    		if(myRand >= 4 && myRand < 5) {
    		 	myMessageScript.myText = "You attain brief peace by dream of attractively-priced religious iconography.";
    			myRand = 0;
    		}
    		if(myRand >= 5 && myRand < 6) {
    		 	myMessageScript.myText = "bowels briefly unclench as you cower but only emit a kind of thin black milk.";
    			myRand = 0;
    		}
    		if(myRand >= 6 && myRand < 7) {
    		 	myMessageScript.myText = "Can't sleep head hurts mouth dry";
    			myRand = 0;
    		}
    		if(myRand >= 7 && myRand < 8) {
    		 	myMessageScript.myText = "falling falling falling falling falling falling falling";
    			myRand = 0;
    		}
    		if(myRand >= 8 && myRand < 9) {
    		 	myMessageScript.myText = "Brief dream of wind blowing though a straight and endless tunnel.";
    			myRand = 0;
    		}
    		if(myRand >= 9 && myRand < 10) {
    		 	myMessageScript.myText = "You dream the location of every goblet in the maze but forget it immediately upon return to semilucidity.";
    			myRand = 0;
    		}
    	}
    	if(myCpuScript.myCorruption > 140) {
    		if(myRand >= 1 && myRand < 2) {
    		 	myMessageScript.myText = "scream uncontrollably atGOBLET does not help GETGOBLETS FUCKER!!!";
    			myRand = 0;
    		}
    		if(myRand >= 2 && myRand < 3) {
    		 	myMessageScript.myText = "lie twitch buglike HAVE YOU GOT GOBLETS dreaming FUCKING FUCKING";
    			myRand = 0;
    		}
    		if(myRand >= 3 && myRand < 4) {
    		 	myMessageScript.myText = "sexual GIBKETS nightmare relieves / contributesto decay GOB.LET";
    			myRand = 0;
    		}
    		if(myRand >= 4 && myRand < 5) {
    		 	myMessageScript.myText = "fallingGOBLET GOBLETSfalling falling GHOBLETSscreaming falling falling";
    			myRand = 0;
    		}
    		if(myRand >= 5 && myRand < 6) {
    		 	myMessageScript.myText = "UP AND ATEMCOWBOY!!!!!! WORLD IS HYOU OYSTER ;^)";
    			myRand = 0;
    		}
    		if(myRand >= 6 && myRand < 7) {
    		 	myMessageScript.myText = "FUCKYOU FUCK GOBLETS?!? NOTFOUND YES";
    			myRand = 0;
    		}
    		if(myRand >= 7 && myRand < 8) {
    		 	myMessageScript.myText = "WHEREFOR YOU FUCKER GOBVETS thine are in a closed room thou FUCKERST";
    			myRand = 0;
    		}
    		if(myRand >= 8 && myRand < 9) {
    		 	myMessageScript.myText = "THOU FUCKEST ATEM PILLAR WHERETO GOBLET GETEM SMASHEM";
    			myRand = 0;
    		}
    		if(myRand >= 9 && myRand < 10) {
    		 	myMessageScript.myText = "SMASHEMFUCKEM GOBLET GOBLET GOBLET FUCKER?";
    			myRand = 0;
    		}
    	}
    	// With the default counter at 60 frames a second, each frame adds about 0.0133, so this
    	// branch runs roughly every 75 frames. Any overshoot above 1 is discarded by the reset.
    	if(mySleepGauge >= 1) {
    		// HitPoints is fetched only on frames that award a point.
    		HitPoints myHpScript = (HitPoints)transform.gameObject.GetComponent("HitPoints");
    		myHpScript.myHitpoints += 1;
    		mySleepGauge = 0;
    	}
    }
}
