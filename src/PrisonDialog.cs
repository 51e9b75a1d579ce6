/*
 * Runs a skeleton guard conversation that can send the player to a prison pit. Update pauses time
 * and opens the box when the Player-tagged object is within 11 units and Talk is held, and OnGUI
 * draws the box while myDistanceSwitch is 1. The first choice moves the player to myPrisonPit and
 * closes the box with myDialogTreeSwitch and myText unchanged, so the next talk shows the same
 * choices. Holding the left button with no choice pending instead loads the guard's question,
 * re-arms the choices, posts a message to the player's GUIScriptBase and closes the box.
 */
using UnityEngine;


[System.Serializable]
public class PrisonDialog : MonoBehaviour
{
		
	public string myText = "";
    public Texture2D myTextbox = null;
    public Font myFontSmall = null;
    public Font myFontReg = null;
    public Texture2D myMouseGraphic = null;
    public GUIStyle myNewGuiStyle = null;
    public int myDistanceSwitch = 0;
	public CustomMouse myMouseSwitch = null;		
	public int myDialogTreeSwitch = 0;
    public Texture2D myDialogChoice1 = null;
	public Texture2D myDialogChoice2 = null;
	public string myResponse1 = "";
	public string myResponse2 = "";
		public GameObject myPlayer = null;
		public GameObject myPrisonPit = null;
		
    void  Update (){
    	myPlayer = GameObject.FindWithTag("Player");
	    float distance = Vector3.Distance(transform.position, myPlayer.transform.position);                    
		myMouseSwitch = (CustomMouse)gameObject.GetComponent("CustomMouse");
    	if(distance < 11 && Input.GetButton("Talk")) {
    		Time.timeScale = 0;
			myDistanceSwitch = 1;
			
			myMouseSwitch.enabled = true;
		}	
    }

	
	void  OnGUI (){
		if(myDistanceSwitch == 1) {
			GUI.skin.button = myNewGuiStyle;
			myNewGuiStyle = new GUIStyle();
			myNewGuiStyle.normal.textColor = Color.black;
			GUI.depth = -3;
			if(Screen.width >= 800) { 
				myNewGuiStyle.font = myFontReg;
			} else {
				myNewGuiStyle.font = myFontSmall;
			}
			myNewGuiStyle.wordWrap = true;
	        myNewGuiStyle.alignment = TextAnchor.MiddleCenter;		
			GUI.BeginGroup(new Rect(Screen.width / 8, 0, 3 * Screen.width / 4, Screen.height));
			GUI.DrawTexture(new Rect(0, Screen.height * -1/30, 3 * Screen.width / 4, 2 * Screen.height / 3), myTextbox,ScaleMode.StretchToFill,true,0);
			GUI.Label(new Rect(Screen.height / 20, 0, 13 * Screen.width / 20, 16 * Screen.height / 30), myText, myNewGuiStyle);
			if(myDialogTreeSwitch == 1) {
				if(GUI.Button(new Rect(Screen.width / 8, 13 * Screen.height/30, Screen.width / 7, Screen.height / 7), myDialogChoice1)) {
					myPlayer = GameObject.FindWithTag("Player");
					myPlayer.transform.position = myPrisonPit.transform.position;
					
					 Time.timeScale = 1;
				myDistanceSwitch = 0;
				myMouseSwitch.enabled = false;	

	 			}
				if(GUI.Button(new Rect(4 * Screen.width / 8, 13 * Screen.height/30, Screen.width / 7, Screen.height / 7), myDialogChoice2)) {
	 				myText = myResponse2;
	 				myDialogTreeSwitch = 0;
	 			}
			}	
			GUI.EndGroup();
			// GetMouseButton reads the held state, not a new press, so holding the left button
			// while the box is open with no choices pending closes it at once and re-arms the
			// question for the next talk.
			if(Input.GetMouseButton(0) && myDialogTreeSwitch == 0) {
				myDialogTreeSwitch = 1;
				myText = "SKELETON GUARD 'WILLIAM:' Hey, are you supposed to be imprisoned here?";
				GUIScriptBase myMessageScript = (GUIScriptBase)myPlayer.GetComponent("GUIScriptBase"); 
	    		myMessageScript.myText = "You are now safe within a womb of stone walls and iron bars.";
				Time.timeScale = 1;
				myDistanceSwitch = 0;
				myMouseSwitch.enabled = false;	
			}
		}
	}
}
