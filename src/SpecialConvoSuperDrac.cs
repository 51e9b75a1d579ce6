using UnityEngine;



/// <summary>
/// Drac conversation that opens only while the Talk button is held in range. Two answers, of either
/// choice, teleport the player to myNewPosition.
/// </summary>
public class SpecialConvoSuperDrac : MonoBehaviour {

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
	public GameObject myNewPosition;
	public int myDracSwitch = 0;
public GameObject myPlayer;


public void Update () {

	
	// MouseActivate
	// This is the distance control and mouse enabling function.
	// You can make the distances measured from any object; in this case it's me specifically,
	// so I apply this script to the character.
	
	// First we use the find with tag function, which locates an object tagged with the choice of tags.
	// The choice are you can see under Window -> Tags. The lay-out is "myPlayer" - an OBJECT - = "find with tag" function - choice of "tagged" item.
	myPlayer = GameObject.FindWithTag("Player");
	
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
	if (distanceconverse < (myTalkDist) && Input.GetButton("Talk")){
		// Unlike the brain conversation this one needs Talk held, so standing nearby alone does
		// not pause play.
		Time.timeScale = 0;
		myDistanceSwitch = 1;
		myMouseSwitch.enabled = true;
	}
}




public void OnGUI () {

	//Our distance switch has fired
	if (myDistanceSwitch == 1) {
		//This is our GUI stuff. I don't need the explanation anymore, do I?
		// Oh yeah, I do. This bit renders the GUI look for the text box and sets it in a... maybe not so visually pleasing way.
		GUI.skin.button = myNewGuiStyle;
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
		GUI.Label(new Rect(Screen.height/20, 0, (Screen.width*13)/20, Screen.height*16/30), myText, myNewGuiStyle);
		// This is our dialog tree switch. The first time this is anything other than 0, the first break is made of the tree - which I'll get to later.
		if (myDialogTreeSwitch == 1){
			//this is how you create a button. This bit has the texture on the button. Remember - these have to be within
			//the same BeginGroup to stay in the area it's predetermined to reside in. The maths involves the values for Rect - { start at x, start at y, width, height }
			if (GUI.Button (new Rect (Screen.width/8,(Screen.height*13)/30,Screen.width/7,Screen.height/7), myDialogChoice1)){
				// Each button shows its own response; both advance the same counter, so the choice
				// made does not change the outcome.
				myText = myResponse1;
				myDracSwitch = myDracSwitch + 1;
			}
			if (GUI.Button (new Rect ((Screen.width*4)/8,(Screen.height*13)/30,Screen.width/7,Screen.height/7), myDialogChoice2)){
				myText = myResponse2;
				myDracSwitch = myDracSwitch + 1;
			}
		}
		GUI.EndGroup();

	// The click-to-close check lives in OnGUI, which runs several times per frame; the mouse-down
	// flag is set for that whole frame, so all those passes agree.
	if (Input.GetMouseButtonDown(0) && myDialogTreeSwitch == 0){
			Time.timeScale = 1;	
			myDistanceSwitch = 0;	
			myMouseSwitch.enabled = false;
				
	}
	
	// The switch is never reset here, so this block reruns on every OnGUI pass while the dialog is
	// open. Superdrac2 resets it to 0 from outside.
	if (myDracSwitch >= 2) {
			Time.timeScale = 1;	
			myDistanceSwitch = 0;	
			myMouseSwitch.enabled = false;
			
			// The player is looked up again here rather than reusing the field, because OnGUI may
			// run before this frame's Update.
			myPlayer = GameObject.FindWithTag("Player");
			myPlayer.transform.position = myNewPosition.transform.position;
			// This bit is here because we're only trying one response once, then being directed elsewhere. To stop the conversation from repeating we end up 
			//setting a different active switch that only fires when we're ready for the next conversation/cutscene area.
		
		
	}	
	}
	
}

public void Main () {

}
}
