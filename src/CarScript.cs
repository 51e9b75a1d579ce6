/*
 * Once the object in mySuperDrac is gone, this object's TalkboxReact description changes. Pressing
 * Talk within myTalkDist of the player then freezes time, enables the CustomMouse and opens a
 * dialog box through myDistanceSwitch. With myDialogTreeSwitch at 1, two image buttons close the
 * box, unfreeze time and move the player to myCloudPos or myPlanetPos. With it at 0, a left click
 * closes the box and, if myStatusChange is 1, spawns myNewStatus and destroys this object.
 */
using UnityEngine;
[System.Serializable]
public class CarScript : MonoBehaviour
{
	public GameObject mySuperDrac;
	public GameObject myPlanetPos;
	public GameObject myCloudPos;
	public string myText	 = "The thing roars to life. You are now racing through thousands of miles of inky, unknowable vacuum. Aim for the Grotto?";
	public Texture2D myTextbox;
	public Font myFontSmall;
	public Font myFontReg;
	public GUIStyle myNewGuiStyle;
	public int myDistanceSwitch	 = 0;
	public CustomMouse myMouseSwitch;
	public int myDialogTreeSwitch	 = 0;
	public Texture2D myDialogChoice1;
	public Texture2D myDialogChoice2;
	public string myResponse1;
	public string myResponse2;
	public int myTalkDist	 = 11;
	public int myStatusChange	 = 0;
	public GameObject myNewStatus;
	public GameObject myPlayer;
	public virtual void Update()
	{
		// Unity's == reports a destroyed object as null, so this branch runs once that object is
		// destroyed.
		if (mySuperDrac == null)
		{
			TalkboxReact talker = (TalkboxReact)gameObject.GetComponent(typeof(TalkboxReact));
			talker.myTextDescription = "The strange metal flying machine he abducted you in. The console of controls gleams in the starlight. [T] to attempt to control it.";
			myPlayer = GameObject.FindWithTag("Player");
			float Distance = Vector3.Distance(transform.position, myPlayer.transform.position);
			myMouseSwitch = (CustomMouse)gameObject.GetComponent(typeof(CustomMouse));
			if (Distance < myTalkDist && Input.GetButton("Talk"))
			{
				Time.timeScale = 0;
				myDistanceSwitch = 1;
				myMouseSwitch.enabled = true;
			}
		}
	}
	public virtual void OnGUI()
	{
		if (myDistanceSwitch == 1)
		{
			GUI.skin.button = myNewGuiStyle;
			myNewGuiStyle = new GUIStyle();
			myNewGuiStyle.normal.textColor = Color.black;
			GUI.depth = -3;
			if (Screen.width >= 800)
			{
				myNewGuiStyle.font = myFontReg;
			}
			else
			{
				myNewGuiStyle.font = myFontSmall;
			}
			myNewGuiStyle.wordWrap = true;
			myNewGuiStyle.alignment = TextAnchor.MiddleCenter;
			GUI.BeginGroup(new Rect(Screen.width / 8, 0, 3 * Screen.width / 4, Screen.height));
			GUI.DrawTexture(new Rect(0, Screen.height * -1 / 30, 3 * Screen.width / 4, 2 * Screen.height / 3), myTextbox, ScaleMode.StretchToFill, true, 0);
			GUI.Label(new Rect(Screen.height / 20, 0, 13 * Screen.width / 20, 16 * Screen.height / 30), myText, myNewGuiStyle);
			if (myDialogTreeSwitch == 1)
			{
				if (GUI.Button(new Rect(Screen.width / 8, 13 * Screen.height / 30, Screen.width / 7, Screen.height / 7), myDialogChoice1))
				{
					Time.timeScale = 1;
					myDistanceSwitch = 0;
					myMouseSwitch.enabled = false;
					myPlayer.transform.position = myCloudPos.transform.position;
				}
				if (GUI.Button(new Rect(4 * Screen.width / 8, 13 * Screen.height / 30, Screen.width / 7, Screen.height / 7), myDialogChoice2))
				{
					Time.timeScale = 1;
					myDistanceSwitch = 0;
					myMouseSwitch.enabled = false;
					myPlayer.transform.position = myPlanetPos.transform.position;
				}
			}
			GUI.EndGroup();
			// Runs only when there are no choice buttons; GetMouseButtonDown is true on just the
			// frame the button goes down, so a single click closes the box.
			if (Input.GetMouseButtonDown(0) && myDialogTreeSwitch == 0)
			{
				Time.timeScale = 1;
				myDistanceSwitch = 0;
				myMouseSwitch.enabled = false;
				if (myStatusChange == 1)
				{
					// Spawned at this object's x and z but at the player's height, with this
					// object's rotation, before this object is destroyed.
					Instantiate(myNewStatus, new Vector3(transform.position.x, myPlayer.transform.position.y, transform.position.z), transform.rotation);
					Destroy(gameObject);
				}
			}
		}
	}
	public virtual void Main()
	{
	}
}
