using UnityEngine;



/// <summary>
/// Conversation that pauses play once the player comes within myTalkDist. Choice 1 swaps the player
/// for a brain and corpse; picking choice 2 three times locks the tree and leaves only the
/// click-to-close path.
/// </summary>
public class SpecialConvoBrainfucker : MonoBehaviour {

	public string myText;
	public Texture2D myTextbox;
	public Font myFontSmall;
	public Font myFontReg;
	public Texture2D myMouseGraphic;
	public GUIStyle myNewGuiStyle;
	public int myDistanceSwitch = 0;
	public CustomMouse myMouseSwitch;
	public int myDialogTreeSwitch = 0;
	public Texture2D myDialogChoice1;
	public Texture2D myDialogChoice2;
	public string myResponse1;
	public string myResponse2;
	public int myTalkDist = 11;
	public int myTotalSwitch = 0;
public int myBrainFuckSwitch = 0;
public int myStatusChange = 0;
public GameObject myNewStatus;
public GameObject myPlayerBrain;
public GameObject myPlayerCorpse;
public GameObject myBrainSpot;
public GameObject myBodySpot;
public int myTakeover = 0;
public GameObject myPlayer;
public SpecialConvoBrainfucker myBrainConvo;


public void Update () {

	
	// MouseActivate
	// This is the distance control and mouse enabling function.
	// You can make the distances measured from any object; in this case it's me specifically,
	// so I apply this script to the character.
	
	// First we use the find with tag function, which locates an object tagged with the choice of tags.
	// The choice are you can see under Window -> Tags. The lay-out is "myPlayer" - an OBJECT - = "find with tag" function - choice of "tagged" item.
	myPlayer = GameObject.FindWithTag("Player");
	// The component on this same object is re-fetched every frame. Disabling it is what stops
	// Update and OnGUI from running again after an outcome fires.
	myBrainConvo = (SpecialConvoBrainfucker)gameObject.GetComponent("SpecialConvoBrainfucker");
	
	// This is how we find the distance between myPlayer and the object this script is applied to. This
	// is the variable. You can change where it looks, like me, myPlayer - you can even change
	// where each object looks - i.e. def.transform.position could be changed to myPlayer.transform.position
	// if you wanted, or converse.transform.position if you wanted. The reason it's floating is because
	// distances are float values. Also, you'll just have to assume that ".transform.position" is something you
	// need to add.
	float distanceconverse = Vector3.Distance(transform.position, myPlayer.transform.position);
	
	//This is our choice of the mouse.
	myMouseSwitch = (CustomMouse)gameObject.GetComponent("CustomMouse");
	
	//This is our distance check for talking to the object, and the mouse switch.
	if (distanceconverse < (myTalkDist)){
		// Freezing time is reapplied every frame while the player stays in range, so any exit path
		// has to move away from the object or destroy it. Setting timeScale back to 1 alone would
		// not be enough.
		Time.timeScale = 0;
		myDistanceSwitch = 1;
		myMouseSwitch.enabled = true;
	}

	

	// A click only closes the conversation while the tree switch is 0. This spawns myNewStatus and
	// destroys this object, so it runs at most once.
	if (Input.GetMouseButtonDown(0) && myDialogTreeSwitch == 0){
		Time.timeScale = 1;	
		myMouseSwitch.enabled = false;
		myBrainConvo.enabled = false;
		Instantiate(myNewStatus);
		Destroy(gameObject);
		
	}
	
	// The takeover runs in Update rather than OnGUI because it destroys the player. Turning this
	// component off first stops the next frame from calling FindWithTag on a player that is gone.
	if (myTakeover == 1){
		Time.timeScale = 1;	
		myMouseSwitch.enabled = false;
		myBrainConvo.enabled = false;
		ConversationScreen myBrainConvoControl;
		myBrainConvoControl = (ConversationScreen)gameObject.GetComponent("ConversationScreen");
		myBrainConvoControl.enabled = true;
		// The brain inherits the old player's rotation, so this has to happen before
		// Destroy(myPlayer).
		Instantiate(myPlayerBrain,myBrainSpot.transform.position, myPlayer.transform.rotation);
		Instantiate(myPlayerCorpse, myBodySpot.transform.position, Quaternion.identity);
		Destroy(myPlayer);
	}


}




public void OnGUI () {

	//Our distance switch has fired. As well as our total switch.
	if (myDistanceSwitch == 1 && myTotalSwitch == 0) {
		//This is our GUI stuff. I don't need the explanation anymore, do I?
		// Oh yeah, I do. This bit renders the GUI look for the text box and sets it in a... maybe not so visually pleasing way.
		GUI.skin.button = myNewGuiStyle;
		// The skin's button now points at the old style object. The fields set below go onto the
		// new style, not onto the buttons.
		myNewGuiStyle = new GUIStyle();
		myNewGuiStyle.normal.textColor = Color.black;
		GUI.depth = -3;
		
		// Check for resolution
		if (Screen.width < 800){
			myNewGuiStyle.font = myFontSmall;
		} else {
			myNewGuiStyle.font = myFontReg;
		}
		myNewGuiStyle.wordWrap = true;
		myNewGuiStyle.alignment = TextAnchor.MiddleCenter;
		
		// This is where our GUI group is made, the size decided and we're not going anywhere quickly. The way
		// hierarchy works is that the item that is biggest is the controller of that area. So all coding
		// within that area is controlled by that item. However, what this does mean is that coding has to
		// be placed IN ORDER of which item is largest.
		GUI.BeginGroup (new Rect (Screen.width/8, 0, Screen.width*3/4, Screen.height));
		
		// This is just showing the sizes of the boxes.
		GUI.DrawTexture(new Rect(0, Screen.height*-1/30, Screen.width*3/4, Screen.height*2/3), myTextbox, ScaleMode.StretchToFill, true, 0);
		// Group-relative coordinates: at 1024x768 the label starts 38 px in and is 665 px wide by
		// 409 px tall.
		GUI.Label(new Rect(Screen.height/20, 0, (Screen.width*13)/20, Screen.height*16/30), myText, myNewGuiStyle);
		// This is our dialog tree switch. The first time this is anything other than 0, the first break is made of the tree - which I'll get to later.
		if (myDialogTreeSwitch == 1){
			//this is how you create a button. This bit has the texture on the button. Remember - these have to be within
			//the same BeginGroup to stay in the area it's predetermined to reside in. The maths involves the values for Rect - { start at x, start at y, width, height }
			if (GUI.Button (new Rect (Screen.width/8,(Screen.height*13)/30,Screen.width/7,Screen.height/7), myDialogChoice1)){
				myTakeover = 1;
			}
		//This is the second response dialog option.
			if (GUI.Button (new Rect ((Screen.width*4)/8,(Screen.height*13)/30,Screen.width/7,Screen.height/7), myDialogChoice2)){
				myText = myResponse2;
				// Each pick of choice 2 adds one. At exactly 3 the text is forced and the buttons
				// are hidden; further picks can't happen because the tree is closed.
				myBrainFuckSwitch = myBrainFuckSwitch + 1;
			}
		}
		
		GUI.EndGroup();
			// This sits outside the group but inside the visible-dialog branch, so it only applies
			// while the box is shown.
			if (myBrainFuckSwitch == 3){
		myText = "WHY. ARE. YOU. BEING. A. DICK. ABOUT. THIS?";
		myDialogTreeSwitch = 0;
	}
	}
	
}

public void Main () {

}
}
