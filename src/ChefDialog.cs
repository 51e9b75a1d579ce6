/*
 * Shows a one-time chef conversation. Update pauses time and opens the box when the Player-tagged
 * object is within myTalkDist and Talk is held, and OnGUI draws the box, text and up to two choice
 * buttons while myDistanceSwitch is 1. The first choice trades 3 of the player's hit points for 3
 * goblets. Either choice swaps in its response text and clears myDialogTreeSwitch. A later
 * left-button press then unpauses, hides the custom mouse and sets myChefSwitch to 1, which keeps
 * both methods from opening the dialog again.
 */
using UnityEngine;


[System.Serializable]
public class ChefDialog : MonoBehaviour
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
	/// <summary>
	/// Set to 1 when the dialog closes; while it is nonzero, neither Update nor OnGUI shows the
	/// dialog.
	/// </summary>
	public int myChefSwitch = 0;
	public GameObject myPlayer = null;
	public int myTalkDist = 11;

    void  Update (){
    	myPlayer = GameObject.FindWithTag("Player");
	    float distance = Vector3.Distance(transform.position, myPlayer.transform.position);                    
		myMouseSwitch = (CustomMouse)gameObject.GetComponent("CustomMouse");
    	if(distance < myTalkDist && Input.GetButton("Talk") && myChefSwitch == 0) {
    		Time.timeScale = 0;
			myDistanceSwitch = 1;
			myMouseSwitch.enabled = true;
		}	
    }

	
	void  OnGUI (){
		if(myDistanceSwitch == 1 && myChefSwitch == 0) {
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
			// The group spans the middle three quarters of the screen. At 800x600 it starts at x
			// 100 and is 600 wide, and the label inside it is 520 by 320.
			GUI.BeginGroup(new Rect(Screen.width / 8, 0, 3 * Screen.width / 4, Screen.height));
			GUI.DrawTexture(new Rect(0, Screen.height * -1/30, 3 * Screen.width / 4, 2 * Screen.height / 3), myTextbox,ScaleMode.StretchToFill,true,0);
			GUI.Label(new Rect(Screen.height / 20, 0, 13 * Screen.width / 20, 16 * Screen.height / 30), myText, myNewGuiStyle);
			if(myDialogTreeSwitch == 1) {
				if(GUI.Button(new Rect(Screen.width / 8, 13 * Screen.height/30, Screen.width / 7, Screen.height / 7), myDialogChoice1)) {
					HitPoints myHpScript = (HitPoints)myPlayer.GetComponent("HitPoints");
					GUICounter myGoScript = (GUICounter)myPlayer.GetComponent("GUICounter");
					myGoScript.myGobletCount += 3;
					myHpScript.myHitpoints -= 3;
	 				myText = myResponse1;
	 				myDialogTreeSwitch = 0;
	 			}
				if(GUI.Button(new Rect(4 * Screen.width / 8, 13 * Screen.height/30, Screen.width / 7, Screen.height / 7), myDialogChoice2)) {
	 				myText = myResponse2;
	 				myDialogTreeSwitch = 0;
	 			}
			}	
			GUI.EndGroup();
			if(Input.GetMouseButtonDown(0) && myDialogTreeSwitch == 0) {
				myChefSwitch = 1;
				Time.timeScale = 1;
				myDistanceSwitch = 0;
				myMouseSwitch.enabled = false;	
			}
		}
	}
}
