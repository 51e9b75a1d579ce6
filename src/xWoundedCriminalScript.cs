/*
 * Runs one character's talk box with a two-way choice. Update opens the box and pauses time when
 * the Player-tagged object is within myTalkDist and its GUIScriptBase talk switch is 1. OnGUI
 * draws the text and, while myDialogTreeSwitch is 1, the choice buttons. The first choice takes
 * one goblet from the player's GUICounter, and the second marks this character for replacement. A
 * left press with no choice pending closes the box, restores time and, if the character is marked,
 * spawns myNewStatus and destroys this object.
 */
using UnityEngine;

[System.Serializable]
public class xWoundedCriminalScript : MonoBehaviour
{
		public string myText;
		public Texture2D myTextbox;
		public Font myFontSmall;
		public Font myFontReg;
		public Texture2D myMouseGraphic;
		public GUIStyle myNewGuiStyle;
		public int myDistanceSwitch;
		public CustomMouse myMouseSwitch;
		public int myDialogTreeSwitch;
		public Texture2D myDialogChoice1;
		public Texture2D myDialogChoice2;
		public string myResponse1;
		public string myResponse2;
		public int myChefSwitch;
		public GameObject myPlayer;
		public int myTalkDist;
		/// <summary>
		/// Only the second choice sets this to 1; it is checked when the box closes.
		/// </summary>
		public int myStatusSwitch;
		public GameObject myNewStatus;
		public GUIScriptBase myGuiBar;
	
		public xWoundedCriminalScript ()
		{
				myDistanceSwitch = 0;
				myDialogTreeSwitch = 0;
				myChefSwitch = 0;
				myTalkDist = 11;
				myStatusSwitch = 0;
		}

		public void Update ()
		{
				// Looked up each frame. The talk check reopens the box on any frame its conditions
				// hold, so the close handler must clear the talk switch.
				myPlayer = GameObject.FindWithTag ("Player");
				float distance = Vector3.Distance (transform.position, myPlayer.transform.position);
				myGuiBar = (GUIScriptBase)myPlayer.GetComponent ("GUIScriptBase");
				//Tutorial Criminal
				if (distance < myTalkDist && myGuiBar.myTalkSwitch == 1) {
						Time.timeScale = 0;
						myDistanceSwitch = 1;
				}
		}

		public void OnGUI ()
		{
				if (myDistanceSwitch == 1) {
						// The button skin takes the style built on the previous OnGUI call, before
						// a new style replaces the field.
						GUI.skin.button = myNewGuiStyle;
						myNewGuiStyle = new GUIStyle();
						myNewGuiStyle.normal.textColor = Color.black;
						GUI.depth = -3;
				
						//Conditional Fonts
						if (Screen.width >= 800)
								myNewGuiStyle.font = myFontReg; else
								myNewGuiStyle.font = myFontSmall;
				
						myNewGuiStyle.wordWrap = true;
						myNewGuiStyle.alignment = TextAnchor.MiddleCenter;
				
						GUI.BeginGroup (new Rect (Screen.width / 8, Screen.height / 8, 3 * Screen.width / 4, Screen.height));
						GUI.DrawTexture (new Rect (0, 0, 3 * Screen.width / 4, Screen.height / 2), myTextbox, ScaleMode.StretchToFill, true, 0);
						GUI.Label (new Rect (Screen.height / 20, 0, 13 * Screen.width / 20, 16 * Screen.height / 30), myText, myNewGuiStyle);
				
						//Dialog Tree Choice
						if (myDialogTreeSwitch == 1) {
								if (GUI.Button (new Rect (Screen.width / 8, 13 * Screen.height / 30, Screen.width / 7, Screen.height / 7), myDialogChoice1)) {
										GUICounter ScriptMod = (GUICounter)myPlayer.GetComponent ("GUICounter");
										// Each press of the first choice spends one goblet. The
										// choice then clears myDialogTreeSwitch, so it cannot be
										// pressed twice in one dialog.
										ScriptMod.myGobletCount = ScriptMod.myGobletCount - 1;	
										myText = myResponse1;
										myDialogTreeSwitch = 0;	
								}
						
								if (GUI.Button (new Rect (4 * Screen.width / 8, 13 * Screen.height / 30, Screen.width / 7, Screen.height / 7), myDialogChoice2)) {
										myText = myResponse2;
										myStatusSwitch = 1;
										myDialogTreeSwitch = 0;
								}
						}
				
						GUI.EndGroup ();
			
						//Close Dialog Button
						if (Input.GetMouseButtonDown (0) && myDialogTreeSwitch == 0) {
								// Runs only when no choice is pending. Choice buttons fire on
								// release, so the next left press after a choice closes the box.
								Time.timeScale = 1;
								myDistanceSwitch = 0;
								myGuiBar = (GUIScriptBase)myPlayer.GetComponent ("GUIScriptBase");
								myGuiBar.myTalkSwitch = 0;
								if (myStatusSwitch == 1) {
										// The replacement appears at this object's x and z, 3
										// units above the player's height.
										Instantiate (myNewStatus, new Vector3 (transform.position.x, myPlayer.transform.position.y + 3, transform.position.z), transform.rotation);
										Destroy (gameObject);
								}
						}
				}
		}
}
