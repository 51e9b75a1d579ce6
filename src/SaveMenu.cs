/*
 * Saves the current run into one of three PlayerPrefs slots. Each OnGUI pass looks up the Player
 * and StartVars objects. While a player exists and mySaveSwitch is 1, it draws three slot buttons.
 * A click copies level name, health, position and counters from the player's components and the
 * StartingVariableSet into keys ending in the slot number. It then closes the menu through the
 * MenuScreen on this object and resumes time.
 */
using UnityEngine;

public class SaveMenu : MonoBehaviour {
	
	public Texture2D myGUIButton1;
	public Texture2D myGUIButton2;
	public Texture2D myGUIButton3;
	public GUIStyle myNewGUIStyle;
	public Font myFont;
	public GUIContent myNewGuiContent = GUIContent.none;
	/// <summary>
	/// OnGUI draws the slot picker only while this is 1, and every button click below sets it back
	/// to 0.
	/// </summary>
	public int mySaveSwitch = 0;
	public float myTimer = 0;
	public int mySaveClicked = 0;
	public MenuScreen myMenuScreen;
	
	void Update () {
		
	}
	
	
	/// <summary>
	/// Runs for each GUI event, so these lookups repeat several times per frame; a button returns
	/// true only on the event where it is clicked.
	/// </summary>
	void OnGUI(){	
		GameObject player = GameObject.FindWithTag("Player");
		GameObject startingvariables = GameObject.FindWithTag("StartVars");
		StartingVariableSet VarSet = (StartingVariableSet)startingvariables.GetComponent("StartingVariableSet");
        		
		if (player != null){

			GUICounter scriptGUI = (GUICounter)player.gameObject.GetComponent(typeof(GUICounter));
			HungerScript scriptHunger = (HungerScript)player.gameObject.GetComponent(typeof(HungerScript));
			DepressionSystem scriptDepression = (DepressionSystem)player.gameObject.GetComponent(typeof(DepressionSystem));
			HitPoints scriptHealth = (HitPoints)player.gameObject.GetComponent(typeof(HitPoints));
				
			// A fresh style has no background image, so the screen-sized button drawn with it
			// shows no button frame.
			GUIStyle guiTextStyle = new GUIStyle();
			// GUI with a lower depth draws over GUI from scripts with a higher depth, which keeps
			// the picker on top.
			GUI.depth = -3;
			guiTextStyle.font = myFont;
			guiTextStyle.normal.textColor = Color.black;
			guiTextStyle.wordWrap = true;
			guiTextStyle.alignment = TextAnchor.MiddleCenter;
		
			if(mySaveSwitch == 1){
				// Slot rects are 512 wide, centred by integer division, Screen.height/9 tall, and
				// sit at 0.28, 0.4 and 0.52 of the height; at 1024x900 the first is (256, 252,
				// 512, 100).
				if (GUI.Button(new Rect((Screen.width-512)/2, 1.4f*Screen.height/5, 512,(Screen.height/9)), myGUIButton1, myNewGUIStyle)){
					PlayerPrefs.SetString("LevelName1", Application.loadedLevelName);
					PlayerPrefs.SetInt("PlayerHealth1", (int)scriptHealth.myHitpoints);
					// Position is truncated to whole units, so an x of -3.7 is stored as -3.
					PlayerPrefs.SetInt("PlayerX1", (int)player.gameObject.transform.position.x);
					PlayerPrefs.SetInt("PlayerY1", (int)player.gameObject.transform.position.y);
					PlayerPrefs.SetInt("PlayerZ1", (int)player.gameObject.transform.position.z);
					PlayerPrefs.SetInt("GobletCount1", scriptGUI.myGobletCount);
					PlayerPrefs.SetInt("MeatCount1", scriptGUI.myMeatCount);
					PlayerPrefs.SetInt("CorruptCount1", scriptGUI.myCorruption);
					PlayerPrefs.SetInt ("Hunger1", (int)scriptHunger.myHungerGauge);
					PlayerPrefs.SetInt ("Depression1", scriptDepression.myDepression);
					PlayerPrefs.SetInt ("EatCount1", VarSet.myCounterEat);
					PlayerPrefs.SetInt ("GraveCount1", VarSet.myCounterGraves);
				
					// Closing goes through the MenuScreen on this same GameObject, and a timeScale
					// of 1 unpauses the game.
					myMenuScreen = (MenuScreen)gameObject.GetComponent("MenuScreen");
					myMenuScreen.myMenuOn = 0;
					Time.timeScale = 1;
					mySaveSwitch = 0;
				}
	
				if (GUI.Button (new Rect ((Screen.width - 512) / 2, (2 * Screen.height) / 5, 512, (Screen.height / 9)), myGUIButton2, myNewGUIStyle)) {
					PlayerPrefs.SetString ("LevelName2", Application.loadedLevelName);
					PlayerPrefs.SetInt ("PlayerHealth2", (int)scriptHealth.myHitpoints);
					PlayerPrefs.SetInt ("PlayerX2", (int)player.gameObject.transform.position.x);
					PlayerPrefs.SetInt ("PlayerY2", (int)player.gameObject.transform.position.y);
					PlayerPrefs.SetInt ("PlayerZ2", (int)player.gameObject.transform.position.z);
					PlayerPrefs.SetInt ("GobletCount2", scriptGUI.myGobletCount);
					PlayerPrefs.SetInt ("MeatCount2", scriptGUI.myMeatCount);
					PlayerPrefs.SetInt ("CorruptCount2", scriptGUI.myCorruption);
					PlayerPrefs.SetInt ("Hunger2", (int)scriptHunger.myHungerGauge);
					PlayerPrefs.SetInt ("Depression2", scriptDepression.myDepression);
					PlayerPrefs.SetInt ("EatCount2", VarSet.myCounterEat);
					PlayerPrefs.SetInt ("GraveCount2", VarSet.myCounterGraves);
					
					myMenuScreen = (MenuScreen)gameObject.GetComponent ("MenuScreen");
					myMenuScreen.myMenuOn = 0;
					Time.timeScale = 1;
					mySaveSwitch = 0;	
				}

				// The else below binds to this if only: when slot 3 is not clicked, a screen-sized
				// button is drawn last, and a click on it clears mySaveSwitch alone, leaving the
				// menu flag and time scale unchanged.
				if (GUI.Button(new Rect((Screen.width-512)/2, 2.6f*Screen.height/5, 512,(Screen.height/9)), myGUIButton3, myNewGUIStyle)){
					PlayerPrefs.SetString("LevelName3", Application.loadedLevelName);
					PlayerPrefs.SetInt("PlayerHealth3", (int)scriptHealth.myHitpoints);
					PlayerPrefs.SetInt("PlayerX3", (int)player.gameObject.transform.position.x);
					PlayerPrefs.SetInt("PlayerY3", (int)player.gameObject.transform.position.y);
					PlayerPrefs.SetInt("PlayerZ3", (int)player.gameObject.transform.position.z);
					PlayerPrefs.SetInt("GobletCount3", scriptGUI.myGobletCount);
					PlayerPrefs.SetInt("MeatCount3", scriptGUI.myMeatCount);
					PlayerPrefs.SetInt("CorruptCount3", scriptGUI.myCorruption);
					PlayerPrefs.SetInt ("Hunger3", (int)scriptHunger.myHungerGauge);
					PlayerPrefs.SetInt ("Depression3", scriptDepression.myDepression);
					PlayerPrefs.SetInt ("EatCount3", VarSet.myCounterEat);
					PlayerPrefs.SetInt ("GraveCount3", VarSet.myCounterGraves);
				
					myMenuScreen = (MenuScreen)gameObject.GetComponent("MenuScreen");
					myMenuScreen.myMenuOn = 0;
					Time.timeScale = 1;
					mySaveSwitch = 0;
				}

				else if(GUI.Button(new Rect(0, 0, Screen.width, Screen.height), myNewGuiContent, guiTextStyle)) mySaveSwitch = 0;
		}
		}
	}
}
