/*
 * Runs a second conversation with a character that is driven by pizza deliveries. Holding Talk
 * within myTalkDist freezes time and opens a dialog box, which OnGUI draws. Either dialog button
 * raises myPizzaSwitch, and the next Update then places myPizza and disables this component. The
 * SuperdracPizza trigger enables it again, adds one to myDracSwitch and clears both pizza flags.
 * When myDracSwitch reaches 3, OnGUI rewrites the fields on myOriginalSuperDrac.
 */
using UnityEngine;



public class Superdrac2 : MonoBehaviour {
	
	public string myText;
	public Texture2D myTextbox;
	public Font myFontSmall;
	public Font myFontReg;
	public Texture2D myMouseGraphic;
	public GUIStyle myNewGuiStyle;
	public int myDistanceSwitch=0;
	public CustomMouse myMouseSwitch;
	public int myDialogTreeSwitch=0;
	public Texture2D myDialogChoice1;
	public Texture2D myDialogChoice2;
	public string myResponse1;
	public string myResponse2;
	public int myTalkDist = 11;
	public GameObject myNewPosition;
	public int myDracSwitch=0;
	public int myPizzaSwitch=0;
	public int myTurnOffPizza=0;
	public GameObject myPlayer;
	public GameObject myPizza;
	public GameObject myPizzaPos;
	public GameObject myOriginalSuperDrac;
	
public void Update () {
//See Conversation Screen for comments
	myPlayer = GameObject.FindWithTag("Player");
	float distanceconverse = Vector3.Distance(transform.position, myPlayer.transform.position);
	myMouseSwitch = (CustomMouse)gameObject.GetComponent("CustomMouse");
	// GetButton is true on every frame the key is held, so the box reopens and time stays at 0 for
	// as long as Talk is down.
	if (distanceconverse < (myTalkDist) && Input.GetButton("Talk")){
		Time.timeScale = 0;
		myDistanceSwitch = 1;
		myMouseSwitch.enabled = true;
	}
	
	// myTurnOffPizza latches this branch to once per pizza, until SuperdracPizza resets it
	// together with myPizzaSwitch.
	if (myPizzaSwitch >= 1 && myTurnOffPizza==0) {
		Superdrac2 myPizzaControl;
		myPizzaControl = (Superdrac2)gameObject.GetComponent(typeof(Superdrac2));
		// A disabled component gets no Update or OnGUI calls, so the box stays hidden until the
		// pizza trigger enables it again.
		myPizzaControl.enabled = false;
		Time.timeScale = 1;	
		myDistanceSwitch = 0;	
		myMouseSwitch.enabled = false;
		myPizza.transform.position = myPizzaPos.transform.position;
		myTurnOffPizza = 1;
	}

}

public void OnGUI () {
//See Conversation Screen for comments	
	if (myDistanceSwitch == 1) {
		// The button skin gets the style built on the previous OnGUI call. The fresh style made
		// below only styles the label.
		GUI.skin.button = myNewGuiStyle;
		myNewGuiStyle = new GUIStyle();
		myNewGuiStyle.normal.textColor = Color.black;
		GUI.depth = -3;
		if (Screen.width < 800){
			myNewGuiStyle.font = myFontSmall;
		} else {
			myNewGuiStyle.font = myFontReg;
		}
		myNewGuiStyle.wordWrap = true;
		myNewGuiStyle.alignment = TextAnchor.MiddleCenter;
		GUI.BeginGroup (new Rect (Screen.width/8, 0, Screen.width*3/4, Screen.height));
		GUI.DrawTexture(new Rect(0, Screen.height*-1/30, Screen.width*3/4, Screen.height*2/3), myTextbox, ScaleMode.StretchToFill, true, 0);
		GUI.Label(new Rect(Screen.height/20, 0, (Screen.width*13)/20, Screen.height*16/30), myText, myNewGuiStyle);
		if (myDialogTreeSwitch == 1){
			// Each button only picks which response is shown. Either one takes myPizzaSwitch from
			// 0 to 1, and Update acts on that on the next frame.
			if (GUI.Button (new Rect (Screen.width/8,(Screen.height*13)/30,Screen.width/7,Screen.height/7), myDialogChoice1)){
				myText = myResponse1;
				myPizzaSwitch = myPizzaSwitch+1;
			}
			if (GUI.Button (new Rect ((Screen.width*4)/8,(Screen.height*13)/30,Screen.width/7,Screen.height/7), myDialogChoice2)){
				myText = myResponse2;
				myPizzaSwitch = myPizzaSwitch+1;
			}
		}
		GUI.EndGroup();

	// While no choice buttons are shown, any left click closes the box and moves the player to
	// myNewPosition.
	if (Input.GetMouseButtonDown(0) && myDialogTreeSwitch == 0){
			Time.timeScale = 1;	
			myDistanceSwitch = 0;	
			myMouseSwitch.enabled = false;
					myPlayer = GameObject.FindWithTag("Player");
		myPlayer.transform.position = myNewPosition.transform.position;
	}
	//Nothing is set until after drac swallows the remains. Yeah, go ahead. Trace it.
	if (myDracSwitch >= 3){
			// Example: the third delivery takes myDracSwitch from 2 to 3. This block then hides
			// the buttons, so the next click ends the talk, and it zeroes the original character's
			// counter and tree switch.
			myDialogTreeSwitch = 0;
			myText = "SUPERDRACULA: (His voice is muffled by pizza and cardboard he's devouring. He has apparently obtained the game cartridge. You are so happy for him.)";
			TalkboxReact myDracDescriptionSet;
			myDracDescriptionSet = (TalkboxReact)myOriginalSuperDrac.GetComponent("TalkboxReact");
			myDracDescriptionSet.myTextDescription = "Staring at the glowing screen, sweating, secreting, manipulating the game-pad with one hand and holding a gnawed femur with the other. [T]";
			SpecialConvoSuperDrac myDracConvoSet;
			myDracConvoSet = (SpecialConvoSuperDrac)myOriginalSuperDrac.GetComponent("SpecialConvoSuperDrac");
			myDracConvoSet.myDracSwitch = 0;
			myDracConvoSet.myDialogTreeSwitch = 0;
			myDracConvoSet.myText = "SUPERDRACULA: I know what I'LL be doing for the next 100 hours! Ha ha ha ha ha ha ha ha ha! (He suddenly breaks eye contact, nervous, glances at the wall, stares at the TV. A gritty, black bead of sweat rolls down his forehead.)";
		
		
	}	
	}
	
}

public void Main () {

}
}
