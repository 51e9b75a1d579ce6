using UnityEngine;



/// <summary>
/// Restores player stats and position on scene start. A loaded save slot comes first; otherwise
/// values carried over by the VariableCache object are used.
/// </summary>
public class StartingVariableSet : MonoBehaviour {

	public int mySwitch = 0;

public string myLastLocation1;
public GameObject myStartPoint1;
public string myLastLocation2;
public GameObject myStartPoint2;
public string myLastLocation3;
public GameObject myStartPoint3;
public string myLastLocation4;
public GameObject myStartPoint4;
public string myLastLocation5;
public GameObject myStartPoint5;
public LoaderRef myLoaderRef;
public GameObject myLoader;
public GameObject myPlayer;
public HitPoints myPlayerHealth;
public GUICounter myPlayerItems;
public HungerScript myPlayerHunger;
public DepressionSystem myPlayerDepression;
public int myCounterGraves=0;
public int myCounterEat=0;

public VariableCache myPlayerVars;
public int myGobletTracker=0;
 public void  Start () {
 
 	myLoader = GameObject.FindWithTag("Loader");
	myPlayer = GameObject.FindWithTag("Player");
	myPlayerHealth = (HitPoints)myPlayer.gameObject.GetComponent("HitPoints");
	myPlayerItems = (GUICounter)myPlayer.gameObject.GetComponent("GUICounter");
	myPlayerHunger = (HungerScript)myPlayer.gameObject.GetComponent("HungerScript");
	myPlayerDepression = (DepressionSystem)myPlayer.gameObject.GetComponent("DepressionSystem");
	
	// These are the positions for load games, which don't rely on the scene presence itself to set location.
	
	// This should only run if we're loading from our LoaderRef. Should allow us to only run this segment
	// of code if we're loading a saved game.
	if (myLoader != null){
		// Only slots 1 to 3 are handled. Any other value leaves mySwitch at 0 and falls through to
		// the cache path, while the loader object is left alive.
		myLoaderRef = (LoaderRef)myLoader.GetComponent(typeof(LoaderRef));
		
		if (myLoaderRef.myLoadSlot == 1){
			Vector3 myPosition;
			// PlayerPrefs.GetInt returns 0 for a missing key, so an empty slot puts the player at
			// the origin with zeroed stats. Positions are whole numbers, so for example x = 12.7
			// would have been saved as an integer.
			int myLoadX1 = PlayerPrefs.GetInt("PlayerX1");
			myPosition = myPlayer.gameObject.transform.position;
			myPosition.x = myLoadX1;
			myPlayer.gameObject.transform.position = myPosition;
			int myLoadY1 = PlayerPrefs.GetInt("PlayerY1");
			myPosition = myPlayer.gameObject.transform.position;
			myPosition.y = myLoadY1;
			myPlayer.gameObject.transform.position = myPosition;
			int myLoadZ1 = PlayerPrefs.GetInt("PlayerZ1");
			myPosition = myPlayer.gameObject.transform.position;
			myPosition.z = myLoadZ1;
			myPlayer.gameObject.transform.position = myPosition;
			myPlayerHealth.myHitpoints = PlayerPrefs.GetInt("PlayerHealth1");
			myPlayerItems.myMeatCount = PlayerPrefs.GetInt("MeatCount1");
			myPlayerItems.myGobletCount = PlayerPrefs.GetInt("GobletCount1");
			myPlayerItems.myCorruption = PlayerPrefs.GetInt("CorruptCount1");
			myPlayerHunger.myHungerGauge = PlayerPrefs.GetInt("Hunger1");
			myPlayerDepression.myDepression = PlayerPrefs.GetInt("Depression1");
			myCounterEat = PlayerPrefs.GetInt("EatCount1");
			myCounterGraves = PlayerPrefs.GetInt("GraveCount1");
			// The slot is cleared and the loader destroyed so a later scene's Start won't load
			// this slot again.
			myLoaderRef.myLoadSlot = 0;
			Destroy(myLoader);
			
			//This is a variable I apply from case to case and review for data input. If this hasn't been set to 1, then the
			// code will continue to run through all the different patterns to set the values for me. Which is not what we want,
			// as I am setting the values through another means. It sounds complicated, but it's really just how you save and load
			// files - through the use of the PlayerPrefs object's functions. It's like giving a unique name to everything you own,
			// then removing all your things and moving them to another house and labelling each box with the name of the item.
			// By unpacking each box you're able to see everything you need to know about them and what their relationship is with
			// the other items in the house.
			mySwitch = 1;
		}
		if (myLoaderRef.myLoadSlot == 2){
			Vector3 myPosition;
			int myLoadX2 = PlayerPrefs.GetInt("PlayerX2");
			myPosition = myPlayer.gameObject.transform.position;
			myPosition.x = myLoadX2;
			myPlayer.gameObject.transform.position = myPosition;
			int myLoadY2 = PlayerPrefs.GetInt("PlayerY2");
			myPosition = myPlayer.gameObject.transform.position;
			myPosition.y = myLoadY2;
			myPlayer.gameObject.transform.position = myPosition;
			int myLoadZ2 = PlayerPrefs.GetInt("PlayerZ2");
			myPosition = myPlayer.gameObject.transform.position;
			myPosition.z = myLoadZ2;
			myPlayer.gameObject.transform.position = myPosition;
			myPlayerHealth.myHitpoints = PlayerPrefs.GetInt("PlayerHealth2");
			myPlayerItems.myMeatCount = PlayerPrefs.GetInt("MeatCount2");
			myPlayerItems.myGobletCount = PlayerPrefs.GetInt("GobletCount2");
			myPlayerItems.myCorruption = PlayerPrefs.GetInt("CorruptCount2");
			myPlayerHunger.myHungerGauge = PlayerPrefs.GetInt("Hunger2");
			myPlayerDepression.myDepression = PlayerPrefs.GetInt("Depression2");
			myCounterEat = PlayerPrefs.GetInt("EatCount2");
			myCounterGraves = PlayerPrefs.GetInt("GraveCount2");
			myLoaderRef.myLoadSlot = 0;
			Destroy(myLoader);
			mySwitch = 1;
		}
		if (myLoaderRef.myLoadSlot == 3){
			Vector3 myPosition;
			int myLoadX3 = PlayerPrefs.GetInt("PlayerX3");
			myPosition = myPlayer.gameObject.transform.position;
			myPosition.x = myLoadX3;
			myPlayer.gameObject.transform.position = myPosition;
			int myLoadY3 = PlayerPrefs.GetInt("PlayerY3");
			myPosition = myPlayer.gameObject.transform.position;
			myPosition.y = myLoadY3;
			myPlayer.gameObject.transform.position = myPosition;
			int myLoadZ3 = PlayerPrefs.GetInt("PlayerZ3");
			myPosition = myPlayer.gameObject.transform.position;
			myPosition.z = myLoadZ3;
			myPlayer.gameObject.transform.position = myPosition;
			myPlayerHealth.myHitpoints = PlayerPrefs.GetInt("PlayerHealth3");
			myPlayerItems.myMeatCount = PlayerPrefs.GetInt("MeatCount3");
			myPlayerItems.myGobletCount = PlayerPrefs.GetInt("GobletCount3");
			myPlayerItems.myCorruption = PlayerPrefs.GetInt("CorruptCount3");
			myPlayerHunger.myHungerGauge = PlayerPrefs.GetInt("Hunger3");
			myPlayerDepression.myDepression = PlayerPrefs.GetInt("Depression3");
			myCounterEat = PlayerPrefs.GetInt("EatCount3");
			myCounterGraves = PlayerPrefs.GetInt("GraveCount3");
			myLoaderRef.myLoadSlot = 0;
			Destroy(myLoader);
			mySwitch = 1;
			
		}
	}
	
	
	//If the switch has not been triggered by loading a saved game, then run this segment of code.
	if (mySwitch == 0){
		// A scene reached without a loader and without a cache, such as the first scene, keeps
		// whatever values the components already have.
		GameObject myCache = GameObject.FindWithTag("VariableCache");
		if (myCache != null) {
			myPlayerVars = (VariableCache)myCache.GetComponent("VariableCache");
			myPlayerHealth.myHitpoints = myPlayerVars.myHealthVariable;
			myPlayerItems.myMeatCount = myPlayerVars.myMeatVariable;
			myPlayerItems.myGobletCount = myPlayerVars.myGobletVariable;
			myPlayerItems.myCorruption = myPlayerVars.myCorruptionVariable;
			myPlayerHunger.myHungerGauge = myPlayerVars.myHungerVariable;
			myCounterGraves = myPlayerVars.myGravesCount;
			myCounterEat = myPlayerVars.myEatenCount;
			myPlayerDepression.myDepression = myPlayerVars.myDepressionVariable;
			
			// These variables are just the coordinates of where we came from, and where we will be starting for each unique level.
		if (myLastLocation1!=null && myPlayerVars.myLastSceneLoaded == myLastLocation1){
			myPlayer.transform.position = myStartPoint1.transform.position;
		}
		if (myLastLocation2!=null && myPlayerVars.myLastSceneLoaded == myLastLocation2){
			myPlayer.transform.position = myStartPoint2.transform.position;
		}
		if (myLastLocation3!=null && myPlayerVars.myLastSceneLoaded == myLastLocation3){
			myPlayer.transform.position = myStartPoint3.transform.position;
		}
		if (myLastLocation4!=null && myPlayerVars.myLastSceneLoaded == myLastLocation4){
			myPlayer.transform.position = myStartPoint4.transform.position;
		}
		if (myLastLocation5!=null && myPlayerVars.myLastSceneLoaded == myLastLocation5){
			myPlayer.transform.position = myStartPoint5.transform.position;
		}
		
		mySwitch = 1;
		}
		
		
		// The cache is destroyed after it is read so that stale values aren't picked up again.
		// Destroy(null) is simply ignored when no cache exists.
		Destroy(myCache);
	}
}

//The Goblet Tracker is a variable that I had for where I had two different end game (goblets too low meant you became an evil monster, etc)
// However, with more hindsight, I may have chosen to scrap this idea. Possibly not, it's a decent idea - but I have no way to tell without playing the game.
 public void Update () {
 	// The counter component is null if Start never found it, which is why this check is made every
 	// frame.
 	if (myPlayerItems != null){
 	myGobletTracker = 	myPlayerItems.myGobletCount;
 	}
 }

 public void Main () {
 	
 }
}
