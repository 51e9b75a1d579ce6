/*
 * Draws the title menu with immediate-mode GUI and runs a small state machine across OnGUI calls.
 * The New button plays a start sound once and, after two seconds of accumulated frame time, loads
 * the introplain scene. Load hands off to a LoadScript on myTitleImage, and Quit exits.
 * myGuiSwitch selects overlay panels: 2 advances to 3 on Yea, 3 and 4 each wait for a key press
 * after 300 OnGUI calls, and 5 loads introplain. myTimer is shared between the seconds-based start
 * delay and the call-counting panels.
 */
using UnityEngine;

[System.Serializable]
public class TitleScreen : MonoBehaviour
{
		public Texture2D myNewButton;
		public Texture2D myLoadButton;
		public Texture2D myQuitButton;
		public GUIStyle myNewGuiStyle;
		public GameObject myTitleImage;
		public Texture2D myNewTitle;
		public Texture2D myTalkBackground;
		public Texture2D myYeaButton;
		public Texture2D myNayButton;
		public Texture2D myBirdoBackground;
		public Font myFont;
		public Font mySmallFont;
		/// <summary>
		/// Panel state: 0 none, 1 confirm pop-up, 2 character panel, 3 and 4 prompts, 5 scene load.
		/// </summary>
		public int myGuiSwitch;
		public float myTimer;
		public AudioClip myWelcomeClip;
		/// <summary>
		/// Set to 1 after the first New click, so the start sound plays only once and the delay
		/// timer starts.
		/// </summary>
		public int myStartButton;
		public Texture2D myTitleScreen1;
		public Texture2D myTitleScreen2;
		public Texture2D myTitleScreen3;
		public int myTitleImg;
		
		public TitleScreen ()
		{
				myGuiSwitch = 0;
				myTimer = 0;
				myStartButton = 0;
		}
		
		public void Start ()
		{
		}
	
		public void OnGUI ()
		{
				// Buttons are laid out in screen fractions with integer division. At 1024x768,
				// New, Load and Quit sit at x 85, 384 and 682 and y 614, each 256 by 128.
				GUI.depth = -1;
				// The skin's button style gets the style built on the previous OnGUI call, or the
				// inspector value on the first call; the fresh style built below is used for
				// labels on this call.
				GUI.skin.button = myNewGuiStyle;
				myNewGuiStyle = new GUIStyle();
				myNewGuiStyle.alignment = TextAnchor.MiddleCenter;
			
				// A screen 800 pixels wide is the cutoff between the regular and the small font.
				if (Screen.width >= 800)
					myNewGuiStyle.font = myFont; else
					myNewGuiStyle.font = mySmallFont;
			
				myNewGuiStyle.normal.textColor = Color.black;
				myNewGuiStyle.wordWrap = true;

				//New Button
				if (GUI.Button (new Rect (Screen.width / 12, 8 * Screen.height / 10, Screen.width / 4, Screen.height / 6), myNewButton) && myStartButton == 0) {
						AudioClip myStartClip = (AudioClip)Resources.Load ("start");
						GetComponent<AudioSource> ().PlayOneShot (myStartClip);
						myStartButton = 1;
				}
				
				//Start Timer
				if (myStartButton == 1) {
						// Adds seconds of frame time on each OnGUI call while armed. Once it
						// reaches 2 the scene load is requested, and it is requested again on
						// later calls until the scene changes.
						myTimer += Time.deltaTime;
						if (myTimer >= 2) {
								Application.LoadLevel ("introplain");
						}	
				}
	
				//Load Button
				if (GUI.Button (new Rect (4.5f * Screen.width / 12, 8 * Screen.height / 10, Screen.width / 4, Screen.height / 6), myLoadButton)) {
						// The cast comes from the string-based GetComponent. LoadScript must be on
						// myTitleImage, or the next line throws.
						LoadScript ScriptMod = (LoadScript)myTitleImage.GetComponent ("LoadScript");
						ScriptMod.myLoadSwitch = 1;
				}
				
				//Quit Button
				if (GUI.Button (new Rect (8 * Screen.width / 12, 8 * Screen.height / 10, Screen.width / 4, Screen.height / 6), myQuitButton)) {
						Application.Quit ();	
				}
				
				//Pop-up GUI
				if (myGuiSwitch == 1) {
						// A lower depth draws in front of GUI with a higher depth, so the pop-up
						// covers the menu buttons.
						GUI.depth = -2;
						GUI.BeginGroup (new Rect (0, Screen.height / 6, Screen.width, 2 * Screen.height / 3));
						GUI.DrawTexture (new Rect (Screen.width / 12, 0, 5 * Screen.width / 6, 2 * Screen.height / 3), myTalkBackground, ScaleMode.StretchToFill, true, 0);
						GUI.Label (new Rect (Screen.width / 12, 0, 5 * Screen.width / 6, Screen.height / 3), "Art Thou Sure Thou'st Wishes To Begin A New Quest?", myNewGuiStyle);
						GUI.EndGroup ();
				
						//Yeah Button
						if (GUI.Button (new Rect (Screen.width / 5, Screen.height / 2, Screen.width / 4, Screen.height / 4), myYeaButton)) {
						}
				
						//Nay Button
						if (GUI.Button (new Rect (Screen.width / 2, Screen.height / 2, Screen.width / 4, Screen.height / 4), myNayButton)) {
								// Nay closes the pop-up and returns to the bare menu.
								myGuiSwitch = 0;
						}
				}
			
				//Second GUI

				if (myGuiSwitch == 2) {
						GUI.BeginGroup (new Rect (0, 0, Screen.width, Screen.height));
						GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), myTalkBackground, ScaleMode.StretchToFill, true, 0);	
						GUI.Label (new Rect (0, Screen.height / 12, Screen.width, Screen.height / 6), "Thou Hast Generated BIRDO, A Fine Warrior From Klognarhh. Is This Acceptable?", myNewGuiStyle);
						GUI.DrawTexture (new Rect (-Screen.width / 6, Screen.height / 6, Screen.width, Screen.height), myBirdoBackground, ScaleMode.ScaleAndCrop, true, 0);
						GUI.EndGroup ();
					
						//Yeah Button
						if (GUI.Button (new Rect (7 * Screen.width / 10, 2 * Screen.height / 5, Screen.width / 4, Screen.height / 4), myYeaButton)) {
								// Accepting moves on to the first prompt. myTimer is not reset
								// here, so any value left from earlier counts toward the 300
								// below.
								myGuiSwitch = 3;
						}
				}
				
				//Third GUI
				if (myGuiSwitch == 3) {
						// Counts OnGUI calls rather than seconds, so a key press does nothing
						// until 300 calls have passed.
						myTimer = myTimer + 1;
						GUI.BeginGroup (new Rect (Screen.width / 8, Screen.width / 10, 3 * Screen.width / 4, Screen.height / 2));
						GUI.DrawTexture (new Rect (0, 0, 3 * Screen.width / 4, Screen.height / 2), myTalkBackground, ScaleMode.StretchToFill, true, 0);
						GUI.Label (new Rect (0, 0, 3 * Screen.width / 4, Screen.height / 3), "Push Thy Face Against The Screen", myNewGuiStyle);
						GUI.EndGroup ();
						
						if (Input.anyKeyDown && myTimer >= 300) {
								// The reset makes the next panel wait another 300 calls before it
								// accepts a key, and the welcome clip plays as that panel opens.
								myTimer = 0;
								GetComponent<AudioSource> ().PlayOneShot (myWelcomeClip);	
								myGuiSwitch = 4;
						}
				}
				
				//Fourth GUI
				if (myGuiSwitch == 4) {
						myTimer = myTimer + 1;
						GUI.BeginGroup (new Rect (Screen.width / 8, Screen.height / 10, 3 * Screen.width / 4, Screen.width / 2));
						GUI.DrawTexture (new Rect (0, 0, 3 * Screen.width / 4, Screen.height / 2), myTalkBackground, ScaleMode.StretchToFill, true, 0);
						GUI.Label (new Rect (0, 0, 2 * Screen.width / 3, Screen.height / 3), "Congratulations. [BIRDO] Has Memorised Your Scent And Is Ready To Go.", myNewGuiStyle);
						GUI.EndGroup ();	
						if (Input.anyKeyDown && myTimer >= 300) {
								// myTimer is left running here; state 5 loads introplain on the
								// next OnGUI call.
								myGuiSwitch = 5;
						}
				}
				
				//Fifth GUI
				if (myGuiSwitch == 5) {
						// Requested on every call while in state 5, until the scene changes.
						Application.LoadLevel ("introplain");
				}
		}
}
