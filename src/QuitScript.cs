/*
 * Draws a quit confirmation dialog on every GUI pass: a background, a prompt and two image buttons
 * inside a group sized from the screen. Yea quits the application. Nay disables this component,
 * which stops OnGUI being called and so hides the dialog.
 */
using UnityEngine;

[System.Serializable]
public class QuitScript : MonoBehaviour {

	public Texture2D myQuitBackground;
	public GUIStyle myGuiStyle;
	public Font myFont;
	public Texture2D myYeaButton;
	public Texture2D myNayButton;
	
	// Use this for initialization
	public QuitScript() {
	}
	
	public void OnGUI () {
				myGuiStyle = new GUIStyle();
				myGuiStyle.normal.textColor = Color.black;
				myGuiStyle.font = myFont;
				myGuiStyle.wordWrap = true;
				// A lower depth draws this on top of GUI from scripts with higher depth values.
				GUI.depth = -3; 
				
				GUI.BeginGroup(new Rect(Screen.width/7, Screen.height/5, 3*Screen.width/5, 3*Screen.height/5));
				GUI.DrawTexture(new Rect(0,0,512,256), myQuitBackground,ScaleMode.ScaleToFit,true,0);
				
				GUI.Label(new Rect(5*Screen.width/17, 1*Screen.height/12, 200, 200), "Art Thou Sure Thou'dst Prefer To Quit?", myGuiStyle);
				
				if(GUI.Button(new Rect(5*Screen.width/17, 3*Screen.height/12, 100, 100), myYeaButton, myGuiStyle))Application.Quit();
				
				if(GUI.Button(new Rect(7*Screen.width/17, 3*Screen.height/12, 100, 100), myNayButton, myGuiStyle))
					{
						QuitScript myQuit = (QuitScript)this.gameObject.GetComponent("QuitScript");	
						myQuit.enabled = false;
					}
				
				GUI.EndGroup();
	}
}
