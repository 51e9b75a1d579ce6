/*
 * Runs a skeleton conversation whose close can replace this speaker and the player. Update pauses
 * time and opens the box when the Player-tagged object is within myTalkDist and Talk is held, and
 * OnGUI draws the box while myDistanceSwitch is 1. The first option shows myResponse1 and sets
 * mySkellySwitch, and the second shows myResponse2; both clear myDialogTreeSwitch. Holding the
 * left button with no choices pending unpauses and closes the box, then applies any pending status
 * change and player swap in that order.
 */
using UnityEngine;


[System.Serializable]
public class SkeletonDialog : MonoBehaviour
{
	
	public string myText = "";
    public Texture2D myTextbox = null;
    public Font myFontSmall = null;
    public Font myFontReg = null;
    public GUIStyle myNewGuiStyle = null;
    public int myDistanceSwitch = 0;
	public CustomMouse myMouseSwitch = null;		
	public int myDialogTreeSwitch = 0;
    public Texture2D myDialogChoice1 = null;
	public Texture2D myDialogChoice2 = null;
	public string myResponse1 = "";
	public string myResponse2 = "";
	public int myTalkDist = 11;
	/// <summary>
	/// When 1, closing the dialog spawns myNewStatus in this object's place and destroys this
	/// object.
	/// </summary>
	public int myStatusChange = 0;
	public GameObject myNewStatus = null;
	public GameObject mySkellyPlayer = null;
	public GameObject mySkellyLocate = null;
	public GameObject myPlayer = null;
	/// <summary>
	/// Set by the first choice and cleared once the player has been swapped for mySkellyPlayer.
	/// </summary>
	public int mySkellySwitch = 0;

    void  Update (){
		myPlayer = GameObject.FindWithTag("Player");
	    	float distance = Vector3.Distance(transform.position, myPlayer.transform.position);                    
			myMouseSwitch = (CustomMouse)gameObject.GetComponent("CustomMouse");
    	if(distance < myTalkDist && Input.GetButton("Talk")) {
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
	 				myText = myResponse1;
	 				myDialogTreeSwitch = 0;
	 				mySkellySwitch = 1;
	 			}
				if(GUI.Button(new Rect(4 * Screen.width / 8, 13 * Screen.height/30, Screen.width / 7, Screen.height / 7), myDialogChoice2)) {
	 				myText = myResponse2;
	 				myDialogTreeSwitch = 0;
	 			}
			}	

			
			
			GUI.EndGroup();
			if(Input.GetMouseButton(0) && myDialogTreeSwitch == 0) {
				Time.timeScale = 1;
				myDistanceSwitch = 0;
				myMouseSwitch.enabled = false;	
				if(myStatusChange == 1) {
					Instantiate(myNewStatus, transform.position, transform.rotation);
					// Destroy is deferred to the end of the frame, so the player swap below still
					// runs in this same call.
					Destroy(gameObject);
				}
				if(mySkellySwitch == 1) {
					// Finds the player by its tag before the replacement, also tagged Player, is spawned
					// at mySkellyLocate; the swap happens once.
					myPlayer = GameObject.FindWithTag("Player");
					Instantiate(mySkellyPlayer, mySkellyLocate.transform.position, Quaternion.identity);
					Destroy(myPlayer);
					mySkellySwitch = 0;
				}
			}
		}
	}
}
