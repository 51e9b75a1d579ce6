/*
 * Unity components that react to the object tagged "Player". Some are trigger volumes that change
 * fog, music, position or scene, and timed variants act only after enough accumulated overlap.
 * Dialog boxes are drawn with immediate-mode GUI; they pause the game by setting Time.timeScale to
 * 0 and resume on a mouse press. Components that affect the player look it up by tag and read or
 * write its GUIScriptBase, HungerScript, MushroomScript or AudioSource. Int fields set to 0 or 1
 * in the inspector act as switches that pick which effects run.
 */
using UnityEngine;

[System.Serializable]
public class ChangeFog : MonoBehaviour {
	/// <summary>
	/// Both are 0/1 switches. If both are 1, the off check runs second, so fog ends up disabled.
	/// </summary>
	public int myTurnFogOn;
	public int myTurnFogOff;
	/// <summary>
	/// Zero means "leave density alone", so this component cannot set a density of exactly 0.
	/// </summary>
	public float myNewFogDensity;
	/// <summary>
	/// Any nonzero value applies myNewFogColour. A Color has no unset value, which is why a
	/// separate switch is needed.
	/// </summary>
	public int myNewFogColourSwitch;
	public Color myNewFogColour;
	
	/// <summary>
	/// Inspector-serialized values are applied after construction and override these defaults.
	/// </summary>
	public ChangeFog () {
		myTurnFogOn = 0;
		myTurnFogOff = 0;
		myNewFogDensity = 0;
		myNewFogColourSwitch = 0;
		
	}

	/// <summary>
	/// Changes happen once per entry and are not undone on exit, so they last until another trigger
	/// changes the fog again.
	/// </summary>
	public void OnTriggerEnter (Collider other){
		if(other.gameObject.tag == "Player"){
			if(myTurnFogOn == 1)
				RenderSettings.fog = true;
			if(myTurnFogOff == 1)
				RenderSettings.fog = false;
			if(myNewFogDensity != 0)
				RenderSettings.fogDensity = myNewFogDensity;
			if(myNewFogColourSwitch != 0)
				RenderSettings.fogColor = myNewFogColour;		
		}
	}

	public void Main () {
	}
}
[System.Serializable]
public class ChangeMusic : MonoBehaviour {
	public AudioClip myMusic;
	
	public ChangeMusic () {
	}

	public void OnTriggerEnter (Collider other){
		if(other.gameObject.tag == "Player"){
		// The clip is swapped on the player's own AudioSource, so the player object must carry
		// one.
		AudioSource myAudio = (AudioSource)other.GetComponent(typeof(AudioSource));
	    myAudio.clip = myMusic;
	    // Play starts from the beginning, so re-entering the trigger restarts the track even if it
	    // is already playing.
	    myAudio.Play();
	}
	}

	public void Main () {
	}
}
[System.Serializable]
public class ChangePosAfterX : MonoBehaviour {
	public float myTimer;
	public float myLimit;
	public GameObject myNewPos;
	
	public ChangePosAfterX () {
		myTimer = 0;
		myLimit = 1;
	}

	public void OnTriggerStay (Collider other){
		if(other.gameObject.tag == "Player"){
			// Inside a physics callback Time.deltaTime is the fixed step, so myTimer counts
			// seconds of overlap. It is zeroed when the player is moved, so time adds up across
			// separate visits until then.
			myTimer += 1 * Time.deltaTime;
			// With myLimit 1 and a fixed step of 0.02, the player is moved after about 50 physics
			// steps of overlap.
			if(myTimer >= myLimit){
				// Only the position is copied; the player's rotation is kept.
				other.gameObject.transform.position = myNewPos.gameObject.transform.position;
				myTimer = 0;
			}
		}
	}

	public void Main () {
	}
}
[System.Serializable]
public class ChangeScene : MonoBehaviour {
	/// <summary>
	/// Expects 1 to 26. Any other value, including the default 0, still spawns the stat cache but
	/// loads no scene.
	/// </summary>
	public int myLocation;
	public int myExitNo;
	public GameObject myStatCache;
	
	public ChangeScene () {
		myLocation = 0;
		myExitNo = 0;
	}

	public void OnTriggerEnter (Collider other){
		if(other.gameObject.tag == "Player"){
		    // Only the player leaves a snapshot of its stats for the next level.
		    Instantiate(myStatCache, Vector3.zero, Quaternion.identity);	
			// The values are distinct, so at most one branch matches; for example, myLocation 3
			// loads skeletonpits.
			if(myLocation == 1)
				Application.LoadLevel("introplain");
			if(myLocation == 2)
				Application.LoadLevel("Hub1Revised");
			if(myLocation == 3)
				Application.LoadLevel("skeletonpits");
			if(myLocation == 4)
				Application.LoadLevel("AkumajoNobunga");
			if(myLocation == 5)
				Application.LoadLevel("Tunnel_X");
			if(myLocation == 6)
				Application.LoadLevel("CrimeWarren");
			if(myLocation == 7)
				Application.LoadLevel("KingHive");
			if(myLocation ==8)
				Application.LoadLevel("Noncanon");
			if(myLocation ==9)
				Application.LoadLevel("Cloud_Zone");
			if(myLocation ==10)
				Application.LoadLevel("RaceTrack");
			if(myLocation ==11)
				Application.LoadLevel("GrottoCity");
			if(myLocation ==12)
				Application.LoadLevel("drill_tank");
			if(myLocation ==13)
				Application.LoadLevel("Hub2");
			if(myLocation ==14)
				Application.LoadLevel("Fire_Zone");
			if(myLocation ==15)
				Application.LoadLevel("DragonEmperor");
			if(myLocation ==16)
				Application.LoadLevel("Pyramid");
			if(myLocation ==17)
				Application.LoadLevel("JungleZone");
			if(myLocation ==18)
				Application.LoadLevel("GobletCorp");
			if(myLocation ==19)
				Application.LoadLevel("WitchZone");
			if(myLocation ==20)
				Application.LoadLevel("DreamZone");
			if(myLocation ==21)
				Application.LoadLevel("Hub3");
			if(myLocation ==22)
				Application.LoadLevel("DogTown");
			if(myLocation ==23)
				Application.LoadLevel("ShopZone");
			if(myLocation ==24)
				Application.LoadLevel("DwarfPit");
			if(myLocation ==25)
				Application.LoadLevel("SkelPath");
			if(myLocation ==26)
				Application.LoadLevel("VampCastle");
		}
	}

	public void Main () {
	}
}
[System.Serializable]
public class ChangeSceneAfterX : MonoBehaviour {
	public float myTimer;
	public float myLimit;
	public string myNewScene;
	
	public ChangeSceneAfterX () {
		myTimer = 0;
		myLimit = 1;
	}

	public void OnTriggerStay (Collider other){
		if(other.gameObject.tag == "Player"){
			// The timer is never reset, so overlap time from earlier visits counts toward myLimit.
			myTimer += 1 * Time.deltaTime;
			if(myTimer >= myLimit)
				Application.LoadLevel(myNewScene);
		}
	}

	public void Main () {
	}
}
[System.Serializable]
public class ConversationScreen : MonoBehaviour {
	public string myText;
	public Texture2D myTextbox;
	public Font myFontSmall;
	public Font myFontReg;
	public GUIStyle myNewGuiStyle;
	public int myDistanceSwitch;
	public int myDialogTreeSwitch;
	public Texture2D myDialogChoice1;
	public Texture2D myDialogChoice2;
	public string myResponse1;
	public string myResponse2;
	public int myTalkDist;
	public int myStatusChange;
	public GameObject myNewStatus;
	public GameObject myPlayer;
	public Font myFont;
	public GUIScriptBase myGuiBar;
	public int myConvReset;
	public string myOriginalQ;
	public int myPlayerChangePosY;
	public GameObject myNewPlayerPos;
	public int myMushroomSwitch;
	public int myStatusChangeYes;
	public int mySuddenDeath;
	public GameObject myDeathCamera;
	public int myStartSwitch;
	public ConversationScreen () {
		myDistanceSwitch = 0;
		myDialogTreeSwitch = 0;
		myTalkDist = 11;
		myStatusChange = 0;
		myConvReset = 0;
		myPlayerChangePosY = 0;
		myMushroomSwitch = 0;
		myStatusChangeYes = 0;
		mySuddenDeath = 0;
		myStartSwitch = 0;
	}
		
	
	/// <summary>
	/// The dialog opens when the player is closer than myTalkDist and its GUIScriptBase has
	/// myTalkSwitch at 1. myStartSwitch stays 1 until dismissal, so the conversation sound plays
	/// once per opening.
	/// </summary>
	public void Update () {
		myPlayer = GameObject.FindWithTag("Player");
		if(myPlayer != null){
		float myDistance = Vector3.Distance(transform.position, myPlayer.transform.position);	
		myGuiBar = (GUIScriptBase)myPlayer.GetComponent("GUIScriptBase");
		if((myDistance < myTalkDist) && (myGuiBar.myTalkSwitch == 1)){
		if(myStartSwitch == 0){
	    AudioClip myClip = (AudioClip)Resources.Load("conversation");
        AudioSource myAudio = (AudioSource)myPlayer.GetComponent(typeof(AudioSource));
	    myAudio.PlayOneShot(myClip);
		myStartSwitch = 1;		
		}
		// With timeScale at 0, Update and OnGUI keep running, so the dialog can still be dismissed
		// while the game is paused.
		Time.timeScale = 0;
		myDistanceSwitch = 1;
		}
		}
	}
	
	public void OnGUI () {
		if(myDistanceSwitch == 1){
		// The button skin gets the style built on the previous OnGUI call, before a new one is
		// created below.
		GUI.skin.button = myNewGuiStyle;
		myNewGuiStyle = new GUIStyle();
		myNewGuiStyle.normal.textColor = Color.black;
		myNewGuiStyle.font = myFont;
		GUI.depth = -3;
		// Screens 800 pixels wide or more use the regular font; narrower ones use the small font.
		if(Screen.width >= 800)
			myNewGuiStyle.font = myFontReg;
		else
			myNewGuiStyle.font = myFontSmall;
		myNewGuiStyle.wordWrap = true;
		myNewGuiStyle.alignment = TextAnchor.MiddleCenter;
	// Child rects are relative to this group. On a 1024x768 screen the group starts at (128, 96)
	// and the textbox is 768 by 384.
	GUI.BeginGroup  (new Rect (Screen.width/8,Screen.height/8,(3 * Screen.width)/4,Screen.height));
	
	GUI.DrawTexture(new Rect(0, 0,(3*Screen.width)/4, Screen.height/2), myTextbox, ScaleMode.StretchToFill, true, 0);
	GUI.Label(new Rect(Screen.height/20, 0, 13*Screen.width/20, 16*Screen.height/30), myText, myNewGuiStyle);
	
	// The choices show only while the tree is open. Picking either one closes it, and a later
	// press can then dismiss the dialog.
	if(myDialogTreeSwitch == 1){
		// Only choice 1 can move the player, arm the status change or start sudden death.
		// mySuddenDeath goes from 1 to 2 so the title screen loads on dismissal.
		if(GUI.Button(new Rect(Screen.width/8, 11*Screen.height/30, Screen.width/5, Screen.height/5), myDialogChoice1)){
		myText = myResponse1;
		myDialogTreeSwitch = 0;
		if(myPlayerChangePosY == 1)
			myPlayer.gameObject.transform.position = myNewPlayerPos.transform.position;
		if(myStatusChangeYes == 1)
			myStatusChange = 1;
		if(mySuddenDeath == 1){
            Camera myCam = (Camera)myDeathCamera.GetComponent("Camera");
		    myCam.enabled = true;
			mySuddenDeath = 2;
		}
		}
		if(GUI.Button(new Rect(3*Screen.width/8, 11*Screen.height/30, Screen.width/5, Screen.height/5), myDialogChoice2)){
		myText = myResponse2;
		myDialogTreeSwitch = 0;
		}
	}
	GUI.EndGroup();
	// Dismissal needs a press while no choice is pending. It resumes time and clears the player's
	// talk switch so Update does not reopen the dialog at once.
	if(Input.GetMouseButtonDown(0) && myDialogTreeSwitch == 0){
    Time.timeScale = 1;
	myDistanceSwitch = 0;
	myGuiBar = (GUIScriptBase)myPlayer.GetComponent("GUIScriptBase");
	myGuiBar.myTalkSwitch = 0;
	myStartSwitch = 0;
	// With myConvReset set, the original question and choices return for the next conversation.
	if(myConvReset == 1){
	myText = myOriginalQ;
	myDialogTreeSwitch = 1;
	}
	if(myStatusChange == 1){
	// The replacement spawns at this object's x and z, 3 units above the player's height, before
	// this object is destroyed.
	Instantiate(myNewStatus, new Vector3(transform.position.x, myPlayer.transform.position.y + 3, transform.position.z), transform.rotation);
	Destroy(gameObject);
	}
	// The player's MushroomScript is enabled once; the switch is then cleared so later dismissals
	// skip it.
	if(myMushroomSwitch == 1){
    MushroomScript myMushroom = (MushroomScript)myPlayer.GetComponent(typeof(MushroomScript));
    myMushroom.enabled = true;
    myMushroomSwitch = 0;
    }
    if(mySuddenDeath == 2)
        Application.LoadLevel("titlescreen");
    }
		
	}
	}

	public void Main () {
	}
}
[System.Serializable]
public class ConverseUponDistance : MonoBehaviour {
	public string myText;
	public Texture2D myTextbox;
	public Font myFontSmall;
	public Font myFontReg;
	public Texture2D myMouseGraphic;
	public GUIStyle myNewGuiStyle;
	public int myDistanceSwitch;
	public int myDialogTreeSwitch;
	public Texture2D myDialogChoice1;
	public Texture2D myDialogChoice2;
	public string myResponse1;
	public string myResponse2;
	public int myChefSwitch;
	public GameObject myPlayer;
	public int myTalkDist;
	public int myStatusSwitch;
	public GameObject myNewStatus;
	
	public ConverseUponDistance () {
		myDistanceSwitch = 0;
		myDialogTreeSwitch = 0;
		myChefSwitch = 0;
		myTalkDist = 11;
		myStatusSwitch = 0;
	}
	
	/// <summary>
	/// No talk switch is needed here: coming within myTalkDist by itself pauses the game and opens
	/// the box.
	/// </summary>
	public void Update () {
	myPlayer = GameObject.FindWithTag("Player");
	float myDistance = Vector3.Distance(transform.position, myPlayer.transform.position);	
		
	// A nonzero myChefSwitch keeps this conversation from opening at all.
	if((myDistance < myTalkDist) && (myChefSwitch == 0)){
		
		Time.timeScale = 0;
		myDistanceSwitch = 1;
		}
	}
	
	public void OnGUI () {
		if((myDistanceSwitch == 1) && (myChefSwitch == 0)){
		GUI.skin.button = myNewGuiStyle;
		myNewGuiStyle = new GUIStyle();
		myNewGuiStyle.normal.textColor = Color.black;
		GUI.depth = -3;
		if(Screen.width >= 800)
			myNewGuiStyle.font = myFontReg;
		else
			myNewGuiStyle.font = myFontSmall;
		myNewGuiStyle.wordWrap = true;
		myNewGuiStyle.alignment = TextAnchor.MiddleCenter;
	GUI.BeginGroup  (new Rect (Screen.width/8,0,(3 * Screen.width)/4,Screen.height));
	
	GUI.DrawTexture(new Rect(0, -1 * Screen.height/30,(3*Screen.width)/4, (2*Screen.height)/3), myTextbox, ScaleMode.StretchToFill, true, 0);
	GUI.Label(new Rect(Screen.height/20, 0, 13*Screen.width/20, 16*Screen.height/30), myText, myNewGuiStyle);
	if(myDialogTreeSwitch == 1){
		if(GUI.Button(new Rect(Screen.width/8, 13*Screen.height/30, Screen.width/7, Screen.height/7), myDialogChoice1)){
		myText = myResponse1;
		myDialogTreeSwitch = 0;
		}
		if(GUI.Button(new Rect(4*Screen.width/8, 13*Screen.height/30, Screen.width/7, Screen.height/7), myDialogChoice2)){
		myText = myResponse2;
		myDialogTreeSwitch = 0;
		// Here only the second choice arms the status swap, the reverse of ConversationScreen.
		myStatusSwitch = 1;
		}
	}
	GUI.EndGroup();
		if(Input.GetMouseButtonDown(0)){
		if(myDialogTreeSwitch == 0){
		Time.timeScale = 1;
		myDistanceSwitch = 0;
		// Disabling this component stops its Update and OnGUI, so each object holds this
		// conversation once.
		ConverseUponDistance myScript = (ConverseUponDistance)gameObject.GetComponent("ConverseUponDistance");
        myScript.enabled = false;
		if(myStatusSwitch == 1){
		Instantiate(myNewStatus, new Vector3(transform.position.x, myPlayer.transform.position.y + 3, transform.position.z), transform.rotation);
		Destroy(gameObject);
		}
		
		}
		}
		}

	}

	public void Main () {
	}
}
[System.Serializable]
public class Credits : MonoBehaviour {
	public Texture2D myTextbox;
	public Font myFontSmall;
	public Font myFontReg;
	public GUIStyle myNewGuiStyle;
	public string myText;
	public int mySwitch;
	
	public Credits () {
		mySwitch = 0;
	}

	/// <summary>
	/// mySwitch is never cleared, so once shown the credits stay on screen.
	/// </summary>
	public void OnTriggerEnter (Collider other){
		if(other.gameObject.tag == "Player")
		mySwitch = 1;
	}

	public void OnGUI () {
		if(mySwitch == 1){
		// The credit text is fixed here and replaces any inspector value of myText on every GUI
		// call.
		myText = "Goblet Grotto\n \nSam Porter and Lee Hart\n\n Music by THE NIGHT BAND" +
			"\n\nThank You For Playing ;o)\n\n";
		GUI.skin.button = myNewGuiStyle;
		myNewGuiStyle = new GUIStyle();
		myNewGuiStyle.normal.textColor = Color.black;
		// A depth of -4 draws above the dialogs at -3, since lower GUI depths are drawn on top.
		GUI.depth = -4;
		if(Screen.width >= 800)
			myNewGuiStyle.font = myFontReg;
		else
			myNewGuiStyle.font = myFontSmall;
		myNewGuiStyle.wordWrap = true;
		myNewGuiStyle.alignment = TextAnchor.MiddleCenter;
	GUI.BeginGroup  (new Rect (Screen.width/8,Screen.height/8,(3 * Screen.width)/4,Screen.height));
	GUI.DrawTexture(new Rect(0, 0,(3*Screen.width)/4, (2*Screen.height)/3), myTextbox, ScaleMode.StretchToFill, true, 0);
	GUI.Label(new Rect(Screen.height/20, 0, 13*Screen.width/20, 20*Screen.height/30), myText, myNewGuiStyle);
	GUI.EndGroup();
		}
	}

	public void Main () {
	}
}
[System.Serializable]
public class DebugMode : MonoBehaviour {

	public DebugMode () {
	}

	/// <summary>
	/// The player is looked up every frame. Pressing the input-manager button "Debug" sets its
	/// HungerScript myHungerTimer to 0.
	/// </summary>
	public void Update () {
		GameObject myPlayer;
		myPlayer = GameObject.FindWithTag("Player");
		if(myPlayer != null){
		HungerScript myScript = (HungerScript)myPlayer.GetComponent("HungerScript");
		if(Input.GetButtonDown("Debug"))
		       myScript.myHungerTimer = 0;
		}
	}
	
	public void Main () {
	}
}
[System.Serializable]
public class DendyTitle : MonoBehaviour {
	public Texture2D myDendyTitle;
	public GameObject myDendyToad;
	public float myTimer;
	public GameObject myStartPosition;
	
	public DendyTitle () {
	}

	/// <summary>
	/// Uses scaled time, so the timer does not advance while timeScale is 0. After 1.5 seconds it
	/// spawns myDendyToad and destroys itself, which also ends the full-screen title drawing.
	/// </summary>
	public void Update () {
	myTimer += Time.deltaTime;
	if(myTimer >= 1.5f){
	Instantiate(myDendyToad, myStartPosition.transform.position, Quaternion.identity);
	Destroy(gameObject);
	}
	}
	
	public void OnGUI () {
	GUI.DrawTexture(new Rect(0,0, Screen.width, Screen.height), myDendyTitle, ScaleMode.ScaleToFit, true, 0);
	}

	public void Main () {
	}
}
[System.Serializable]
public class DepressionSystem : MonoBehaviour {
	public int myDepression;
	public int myStep;
	public int myTimer;
	public int myTimerStart;
	public int myCurrentTime;
	
	public DepressionSystem () {
		myDepression = 100;
		myStep = 2;
		myTimer = 0;
		myTimerStart = 0;
		myCurrentTime = 0;
	}

	/// <summary>
	/// myTimer keeps no state between frames because it is recomputed here. Starting at
	/// myTimerStart 0 with myStep 2: at Time.time 6.3, myCurrentTime is 6 and myTimer is 8, so
	/// myDepression drops by 1 and myTimerStart becomes 6. That gives one drop about every 6
	/// seconds.
	/// </summary>
	public void Update () {
		myCurrentTime = (int)(Time.time - myTimerStart);
		// A non-negative time is never below its own truncation, so this holds on every frame.
		if(Time.time >= myCurrentTime)
		myTimer = myCurrentTime + myStep;
		
		if(myTimer >= 8){
		myDepression--;
		myTimerStart = (int)Time.time;
		myTimer = 0;
		}
		// On the first frame the starting 100 is clamped to 60 before any drop happens.
		if(myDepression > 60)
		myDepression = 60;
	}
	
	public void Main () {
	}
}
[System.Serializable]
public class DestroyAfterX : MonoBehaviour {
	public float myTimer;
	public float myLimit;
	
	public DestroyAfterX () {
		myTimer = 0;
		myLimit = 2;
	}

	/// <summary>
	/// Counts scaled time, so the default myLimit of 2 means two game seconds, paused while
	/// timeScale is 0.
	/// </summary>
	public void Update () {
		myTimer += Time.deltaTime;
		if(myTimer >= myLimit)
			Destroy(gameObject);
	}

	public void Main () {
	}
}
[System.Serializable]
public class DestroyEnemyTrigger : MonoBehaviour {
	
	public DestroyEnemyTrigger () {
	}

	/// <summary>
	/// Removes any object tagged "Enemy" that enters; all other objects pass through untouched.
	/// </summary>
	public void OnTriggerEnter (Collider other){
		if(other.gameObject.tag == "Enemy")
		Destroy(other.gameObject);
	}

	public void Main () {
	}
}
[System.Serializable]
public class DestroyOnCollide : MonoBehaviour {
	public AudioClip myCollectSound;
	
	public DestroyOnCollide () {
	}

	public void OnTriggerEnter (Collider other){
		if(other.gameObject.tag == "Player"){
			// The sound plays on the player's AudioSource because this object is destroyed right
			// after, which would cut off its own audio.
			if(myCollectSound != null)
				other.audio.PlayOneShot(myCollectSound);
		Destroy(gameObject);
		}
	}

	public void Main () {
	}
}
[System.Serializable]
public class DoorChange : MonoBehaviour {
	public GameObject myDestination;
	
	public DoorChange () {
	}

	public void OnTriggerEnter (Collider other){
		// Objects tagged "Player" and "Princess" are both moved to myDestination; all others are
		// ignored.
		if(other.gameObject.tag == "Player")
		other.transform.position = myDestination.transform.position;
		else if(other.gameObject.tag == "Princess")
		other.transform.position = myDestination.transform.position;
	}
	
	public void Main () {}
}
