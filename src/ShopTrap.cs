/*
 * Shows a shop dialog with four item buttons when the player comes near. Update finds the Player
 * each frame. When the player is within myTalkDist and its GUIScriptBase has myTalkSwitch at 1,
 * Update pauses time and sets myDistanceSwitch, which makes OnGUI draw the box, text and items.
 * Clicking an item swaps the shown text for one of the two responses.
 */
using UnityEngine;

public class ShopTrap : MonoBehaviour {
	
    public string myText;
	public Texture2D myTextbox;
	public Font myFontSmall;
	public Font myFontReg;
	public GUIStyle myNewGuiStyle;
	public int myDistanceSwitch = 0;
	public int myDialogTreeSwitch = 0;
	public Texture2D myDialogChoice1;
	public Texture2D myDialogChoice2;
	public string myResponse1;
	public string myResponse2;
	public int myTalkDist = 11;
	public int myStatusChange = 0;
	public GameObject myNewStatus;
	public GameObject myPlayer;
	public Font myFont;
	public GUIScriptBase myGuiBar;
	
	public Texture2D myItem1;
	public Texture2D myItem2;
	public Texture2D myItem3;
	public Texture2D myItem4;
	
	// Update is called once per frame
		
	void Update () {
		
		myPlayer = GameObject.FindWithTag("Player");
		float dist = Vector3.Distance(this.transform.position, myPlayer.transform.position);
		
		myGuiBar = (GUIScriptBase)myPlayer.GetComponent("GUIScriptBase");
		
		if (dist < myTalkDist && myGuiBar.myTalkSwitch == 1){
			
			// Update still runs while timeScale is 0, so the distance check keeps going during the
			// pause.
			Time.timeScale = 0;
			myDistanceSwitch = 1;
		}
		
	}
	
	void OnGUI(){
		if(myDistanceSwitch == 1){
			// The skin takes the style object as it was before the reassignment below; later
			// changes go to a new style of its own.
			GUI.skin.button = myNewGuiStyle;
			myNewGuiStyle = new GUIStyle();
			
			myNewGuiStyle.normal.textColor = Color.black;
			myNewGuiStyle.font = myFont;
			GUI.depth = -3;
			// Screens under 800 pixels wide get the small font, and wider ones get the regular
			// font.
			if(Screen.width < 800)
				myNewGuiStyle.font = myFontSmall;
			else
				myNewGuiStyle.font = myFontReg;
			myNewGuiStyle.wordWrap = true;
			
			
			// The text box and label use coordinates inside this group; at 1600x900 the group
			// starts at (200, 112) and the box is 1200x450.
			GUI.BeginGroup (new Rect (Screen.width/8, Screen.height/8, 3*Screen.width/4, Screen.height));
			
			GUI.DrawTexture (new Rect (0,0, 3*Screen.width/4, Screen.height/2), myTextbox);
			GUI.Label(new Rect(Screen.height/50,0,13*Screen.width/20, 10*Screen.height/30), myText, myNewGuiStyle);
			
			GUI.EndGroup();
			// Item buttons use screen coordinates, with rows at H/3 and H/2 and columns at W/4 and
			// W/2; a 900-high screen puts the rows at y = 300 and 450.
			if(GUI.Button(new Rect(2*Screen.width/8, 10*Screen.height/30, 128, 128), myItem1)){
				
				myText = myResponse1;
                myDialogTreeSwitch = 0;
				
			}
			
			// Only item 1 shows myResponse1, and items 2 to 4 all show myResponse2.
			if(GUI.Button(new Rect(4*Screen.width/8, 10 * Screen.height/30, Screen.width/5, Screen.height/5), myItem2)){
				
				myText = myResponse2;
                myDialogTreeSwitch = 0;
				
			}
			
			if(GUI.Button(new Rect(2*Screen.width/8, 15 * Screen.height/30, 128, 128), myItem3)){
				
				myText = myResponse2;
                myDialogTreeSwitch = 0;
				
			}
			
			if(GUI.Button(new Rect(4*Screen.width/8, 15 * Screen.height/30, Screen.width/5, Screen.height/5), myItem4)){
				
				myText = myResponse2;
                myDialogTreeSwitch = 0;
				
			}
				
				
		}
	}
}
