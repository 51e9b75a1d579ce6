/*
 * Runs a non-player character's talk box and an optional escort. Update opens the box and pauses
 * time when the player is within myTalkDist and the player's GUIScriptBase talk switch is 1. OnGUI
 * then draws the text and, if a choice is pending, two choice buttons. The first choice sets
 * myGenjinLead to 1, which Update turns into a single enabling of Point2Point; when that
 * component's myCounter reaches 10, movement stops and the dialog text is replaced. A left press
 * with no choice pending closes the box, restores time and may swap this object for myNewStatus.
 */
using UnityEngine;

[System.Serializable]
public class xServileGenjin : MonoBehaviour
{
		public string myText;
		public Texture2D myTextbox;
		public Font myFontSmall;
		public Font myFontReg;
		public GUIStyle myNewGuiStyle;
		/// <summary>
		/// 1 while the talk box is open; Update sets it and the close click clears it.
		/// </summary>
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
		/// <summary>
		/// Escort state: 0 idle and talkable, 1 escort requested, 2 escorting. While it is nonzero,
		/// the proximity check cannot reopen the box.
		/// </summary>
		public int myGenjinLead;
		public Point2Point myPointMovement;
	
		public xServileGenjin ()
		{
				myDistanceSwitch = 0;
				myDialogTreeSwitch = 0;
				// Talk range in world units.
				myTalkDist = 11;
				myStatusChange = 0;
				myGenjinLead = 0;
		}

		public void Update ()
		{
				// The player, its distance and its GUIScriptBase are looked up again every frame,
				// so a Player-tagged object must exist.
				myPlayer = GameObject.FindWithTag ("Player");
				float distance = Vector3.Distance (transform.position, myPlayer.transform.position);
				myGuiBar = (GUIScriptBase)myPlayer.GetComponent ("GUIScriptBase");
				//Leading Genjins
				if (myGenjinLead == 0) {
						if (distance < myTalkDist && myGuiBar.myTalkSwitch == 1) {
								// Pausing time stops time-scaled motion while the box is open; the
								// close click restores it.
								Time.timeScale = 0;
								myDistanceSwitch = 1;
						}
				}
			
				//Genjins
				//Leading Genjin
				if (myGenjinLead == 1) {
						myPointMovement = (Point2Point)GetComponent ("Point2Point");
						myPointMovement.enabled = true;
						// Moving to 2 makes the enable happen once rather than every frame.
						myGenjinLead = 2;
				}
			
				//Leading Genjin
				if (myPointMovement.myCounter == 10) {
						myPointMovement.enabled = false;
						myGenjinLead = 0;
						//Change Dialog
						TalkboxReact ScriptMod = (TalkboxReact)GetComponent ("TalkboxReact");
						ScriptMod.myTextDescription = "He's deferentially avoiding eye contact and shuddering [T].";
						myText = "INDENTURED GENJIN: FRIEND OLD FRIEND MURDERHOUSE DOWN WAY *genuflect* OTHER FRIEND PASS DOWN WAY *genuflect* THANK YOU PLEASE DO NOT KILL *genuflect* *shrieking* *genuflect*";
				}
		}

		public void OnGUI ()
		{
				if (myDistanceSwitch == 1) {
						GUI.skin.button = myNewGuiStyle;
						myNewGuiStyle = new GUIStyle();
						myNewGuiStyle.normal.textColor = Color.black;
						myNewGuiStyle.font = myFont;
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
										myText = myResponse1;
										// Only this choice starts the escort.
										myGenjinLead = 1;
										myDialogTreeSwitch = 0;	
								}
						
								if (GUI.Button (new Rect (4 * Screen.width / 8, 13 * Screen.height / 30, Screen.width / 7, Screen.height / 7), myDialogChoice2)) {
										myText = myResponse2;
										myDialogTreeSwitch = 0;
								}
						}
				
						GUI.EndGroup ();
			
						//Close Dialog Button
						if (Input.GetMouseButtonDown (0) && myDialogTreeSwitch == 0) {
								// Choice buttons fire on mouse release, so the press that picked a
								// choice does not close the box; the next left press does.
								Time.timeScale = 1;
								myDistanceSwitch = 0;
								myGuiBar = (GUIScriptBase)myPlayer.GetComponent ("GUIScriptBase");
								// Clearing the player's talk switch keeps Update from reopening
								// the box on the next frame while the player is still in range.
								myGuiBar.myTalkSwitch = 0;
								if (myStatusChange == 1) {
										// The replacement spawns at this object's x and z, 3 units
										// above the player's height, and then this object is
										// destroyed.
										Instantiate (myNewStatus, new Vector3 (transform.position.x, myPlayer.transform.position.y + 3, transform.position.z), transform.rotation);
										Destroy (gameObject);
								}
						}
				}
		}
}
