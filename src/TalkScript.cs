/*
 * Shows a talk window in which six sigil pictures appear one after another, with a croak for each.
 * Update advances a frame counter by 2 each frame and fills the six-entry myArray from the sigil
 * textures and the hunger gauge. It also closes the window when "Talk" is pressed. OnGUI picks six
 * random slots once per opening and draws each sigil after the counter passes its threshold.
 * Resetting myTimer and myRandSwitch before the component is disabled makes the next opening start
 * again at the first sigil, with fresh picks.
 */
using UnityEngine;

[System.Serializable]
public class TalkScript : MonoBehaviour {
	
	public Texture2D myTalkBackground; 
	public Texture2D myFrogPic;
	public Texture2D myNameTag;
	public Texture2D mySigil1;
	public Texture2D mySigil2;
	public Texture2D mySigil3;
	public Texture2D mySigil4;
	public Texture2D mySigil5;
	public Texture2D mySigil6;
	public Texture2D mySigil7;
	public Texture2D mySigil8;
	public Texture2D mySigil9;
	public Texture2D mySigil10;
	public Texture2D mySigil11;
	public Texture2D mySigil12;
	public int myTimer = 0;
	public AudioClip myBelch;
	
	public int myRandom1=0;
	public int myRandom2=0;
	public int myRandom3=0;
	
	public int i1=0;
	public int i2=0;
	public int i3=0;
	public int i4=0;
	public int i5=0;
	public int i6=0;
	
	/// <summary>
	/// Must hold at least six entries, because Update writes indices 0 to 5 and OnGUI reads them by
	/// random index.
	/// </summary>
	public Texture2D[] myArray;
	
	public int myRandSwitch=0;
	public int myDistance=0;
	
	// Use this for initialization
	public void Awake () 
	{
		// Rolled only in Awake, so each 0-or-1 result stays the same for every later opening of
		// the window.
		myRandom1 = Random.Range(0, 2);
		myRandom2 = Random.Range(0, 2);
		myRandom3 = Random.Range(0, 2);
	}
	
	public GameObject FindClosestEnemy () 
	{
   // Compares squared distances, which keeps the same order as real distances without a square
   // root; returns null when no object has the "Enemy" tag.
   GameObject[] gos= GameObject.FindGameObjectsWithTag("Enemy");
   GameObject closest= null;
   float distance = Mathf.Infinity;
   Vector3 position = transform.position;
   for (int i=0;i<gos.Length;i++) 
	   {
    Vector3 diff = gos[i].transform.position - position;
    float curDistance = diff.sqrMagnitude;
    if (curDistance < distance) {
     closest = gos[i];
     distance = curDistance;
    }
   }
   return closest;
  }
	
	// Update is called once per frame
	public void Update () 
	{
		myTimer+=2;
		
		HungerScript HungerComponent;
		// Expects a HungerScript on the same GameObject; slot 1 shows mySigil2 when the gauge is
		// 300 or more, and mySigil1 below that.
		HungerComponent=transform.gameObject.GetComponent("HungerScript") as HungerScript;
		
		if (HungerComponent.myHungerGauge >= 300)
		{
			myArray[1]=mySigil2;
		}
		else if (HungerComponent.myHungerGauge < 300)
		{
			myArray[1]=mySigil1;
		}
		
		if (myRandom1 >= 1)
		{
			myArray[2]=mySigil4;
		}
		else
		{
			myArray[2]=mySigil10;
		}
		
		if (myRandom2 >= 1)
		{
			myArray[3]=mySigil6;
		}
		else
		{
			myArray[3]=mySigil5;
		}
		
		if (myDistance >= 60)
		{	
			myArray[4]=mySigil11;	
		}
		else if (myDistance < 60)
		{
			myArray[4]=mySigil8;
		}
		
		myArray[5]=mySigil3;
		
		myArray[0]=mySigil7;
		
		if(Input.GetButtonDown("Talk"))
        {
			// Sets the time scale back to 1, then disables this component, which stops both Update
			// and OnGUI until it is enabled again.
			Time.timeScale = 1;
			myTimer = 0;
			myRandSwitch = 0;
			TalkScript myRef = transform.gameObject.GetComponent("TalkScript") as TalkScript;
			myRef.enabled = false;
        }
		
		// Each window is 2 counts wide and the timer steps by 2, so exactly one frame lands in it
		// and the croak fires once per sigil.
		if (myTimer >= 30 && myTimer < 32)
			{
            audio.PlayOneShot(myBelch);
            }
		if (myTimer >= 50 && myTimer < 52)
			{
            audio.PlayOneShot(myBelch);
            }
		if (myTimer >= 70 && myTimer < 72)
			{
            audio.PlayOneShot(myBelch);
            }
		if (myTimer >= 90 && myTimer < 92)
			{
            audio.PlayOneShot(myBelch);
            }
		if (myTimer >= 110 && myTimer < 112)
			{
            audio.PlayOneShot(myBelch);
            }
		if (myTimer >= 130 && myTimer < 132)
			{
            audio.PlayOneShot(myBelch);
            }
    }	
	
	public void OnGUI () 
	{	
		// Lower GUI.depth values draw on top, so -3 puts this window above GUI drawn at a higher
		// depth.
		GUI.depth = -3;
	
		// Make a group on the center of the screen
		GUI.BeginGroup (new Rect (Screen.width/10,Screen.height/10,(4*Screen.width)/5,(4*Screen.height)/5));
		
		GUI.DrawTexture(new Rect(0,0,(4*Screen.width)/5,(4*Screen.height)/5), myTalkBackground, ScaleMode.StretchToFill, true, 0);
		
		//FROG PICTURE
		GUI.DrawTexture(new Rect((3*Screen.width)/5 - Screen.width/20,0 + Screen.height/20,Screen.width/5,(2*Screen.height)/5), myFrogPic, ScaleMode.StretchToFill, true, 0);
		
		//NAME TAG
		GUI.DrawTexture(new Rect(Screen.width/20,Screen.height/20,(2*Screen.width)/5,(3*Screen.height)/10), myNameTag, ScaleMode.StretchToFill, true, 0);
		
		//SIGILS
		
		if (myRandSwitch == 0)
		{
			// Range(0, 6) gives indices 0 to 5, one for each slot that Update fills.
			i1 = Random.Range(0, 6);
		}
		
		if (myRandSwitch == 0)
		{
			i2 = Random.Range(0, 6);
		}
		
		if (myRandSwitch == 0)
		{
			i3 = Random.Range(0, 6);
		}
		
		if (myRandSwitch == 0)
		{
			i4 = Random.Range(0, 6);
		}
		
		if (myRandSwitch == 0)
		{
			i5 = Random.Range(0, 6);
		}
		
		if (myRandSwitch == 0)
		{
			i6 = Random.Range(0, 6);
		}
		// Set after the first GUI pass, so the six picks stay fixed while the window is open;
		// picks may repeat, e.g. i1 and i4 can both be 3.
		myRandSwitch=1;
		//SIGIL 1
		if (myTimer >= 30)
		{
			// Positions are relative to the group corner; sigils start at (2k+1)/20 of the width
			// and are a tenth wide, so they touch: at 800 pixels they start at 40, 120, 200, each
			// 80 wide. The threshold 30 is reached on the 15th Update, and each later sigil
			// follows 10 frames after the one before.
			GUI.DrawTexture(new Rect(Screen.width/20,(9 * Screen.height)/20,Screen.width/10,Screen.height/4), myArray[i1], ScaleMode.StretchToFill, true, 0);
		}
		
		//SIGIL 2
		if (myTimer >= 50)
		{
			GUI.DrawTexture(new Rect((3*Screen.width)/20,(9 * Screen.height)/20,Screen.width/10,Screen.height/4), myArray[i2], ScaleMode.StretchToFill, true, 0);
		}
		
		//SIGIL 3
		if (myTimer >= 70)
		{
			GUI.DrawTexture(new Rect((5*Screen.width)/20,(9 * Screen.height)/20,Screen.width/10,Screen.height/4), myArray[i3], ScaleMode.StretchToFill, true, 0);
		}
		
		//SIGIL 4
		if (myTimer >= 90)
		{
			GUI.DrawTexture(new Rect((7*Screen.width)/20,(9 * Screen.height)/20,Screen.width/10,Screen.height/4), myArray[i4], ScaleMode.StretchToFill, true, 0);
		}
		
		//SIGIL 5
		if (myTimer >= 110)
		{
			GUI.DrawTexture(new Rect((9*Screen.width)/20,(9 * Screen.height)/20,Screen.width/10,Screen.height/4), myArray[i5], ScaleMode.StretchToFill, true, 0);
		}
		
		//SIGIL 6
		if (myTimer >= 130)
		{
			GUI.DrawTexture(new Rect((11*Screen.width)/20,(9 * Screen.height)/20,Screen.width/10,Screen.height/4), myArray[i6], ScaleMode.StretchToFill, true, 0);
		}
		
		GUI.EndGroup ();
	}
}
