/*
 * Shows a row of five sigil pictures with a quiet croak for each, repeating every four timer
 * units. Update takes eight new sigil textures from the SigilMasterList on "StartVars" whenever
 * its myTotalSwitch is raised. At the start of each cycle it also rebuilds myArray and clears
 * myRandSwitch, so OnGUI rolls new slot picks. OnGUI draws nothing until the first rebuild sets
 * myGuiStart; after that it reveals one sigil every 0.4 timer units.
 */
using UnityEngine;

[System.Serializable]
public class TalkScript2 : MonoBehaviour {
	
	public Texture2D mySigil1;
	public Texture2D mySigil2;
	public Texture2D mySigil3;
	public Texture2D mySigil4;
	public Texture2D mySigil5;
	public Texture2D mySigil6;
	public Texture2D mySigil7;
	public Texture2D mySigil8;
	public float myTimer = 0;
	/// <summary>
	/// The timer advances at this fraction of real time, so with 0.8 a four-unit cycle lasts 5
	/// seconds.
	/// </summary>
	public float myTimeStep = 0.8f;
	public AudioClip myBelch;
	public float myVolume = 0.7f;
	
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
	/// Needs at least six entries, because each rebuild clears and refills indices 0 to 5.
	/// </summary>
	public Texture2D[] myArray;
	
	public int myRandSwitch=0;
	public int myDistance=0;
	public int myRefresh=0;
	public int myGuiStart=0;
	public int mySoundPlay=0;
	
	public Texture2D mySpeechBubble;
	
	public void Awake ()
	{
		
	}
	
	public GameObject FindClosestEnemy () 
	{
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
		GameObject mySigilTotal = GameObject.FindWithTag ("StartVars");
		SigilMasterList myRefSigilUpdateTotal = mySigilTotal.GetComponent("SigilMasterList") as SigilMasterList;

		if (myRefSigilUpdateTotal.myTotalSwitch == 1)
		{
			mySigil1 = myRefSigilUpdateTotal.mySigilSlot1;
			mySigil2 = myRefSigilUpdateTotal.mySigilSlot2;
			mySigil3 = myRefSigilUpdateTotal.mySigilSlot3;
			mySigil4 = myRefSigilUpdateTotal.mySigilSlot4;
			mySigil5 = myRefSigilUpdateTotal.mySigilSlot5;
			mySigil6 = myRefSigilUpdateTotal.mySigilSlot6;
			mySigil7 = myRefSigilUpdateTotal.mySigilSlot7;
			mySigil8 = myRefSigilUpdateTotal.mySigilSlot8;
			// Clearing the flag makes this a one-time hand-off: another reader that checks later
			// in the same frame sees 0 and keeps its old textures.
			myRefSigilUpdateTotal.myTotalSwitch = 0;
		}

		myTimer+=Time.deltaTime * myTimeStep;
		
		if (myRefresh == 0)
		{
			myArray[0] = null;
			myArray[1] = null;
			myArray[2] = null;
			myArray[3] = null;
			myArray[4] = null;
			myArray[5] = null;
			// Slot 1 gets mySigil1 or mySigil2, and slot 3 gets mySigil4 or mySigil5, by coin
			// flip; the other slots are fixed.
			myRandom1 = Random.Range(0, 2);
			
			myRandom2 = Random.Range(0, 2);
			
			myRandom3 = Random.Range(0, 2);

		if (myRandom1 >= 1)
		{
			myArray[1]=mySigil1;
		}
		else
		{
			myArray[1]=mySigil2;
		}
		
			myArray[2]=mySigil3;
		
		if (myRandom2 >= 1)
		{
			myArray[3]=mySigil4;
		}
		else
		{
			myArray[3]=mySigil5;
		}
		
			myArray[4]=mySigil6;	
		
			myArray[5]=mySigil7;
		
			myArray[0]=mySigil8;
			
			
			myGuiStart=1;
			myRandSwitch=0;
			myRefresh=1;
	}	
		
		// Runs after the rebuild check, so a cycle that ends in this frame is rebuilt on the next
		// Update.
		if(myTimer >= 4)
		{
			myRefresh=0;
			myTimer = 0;
		}
    }	
	
	public void OnGUI ()
	{	
	if (myGuiStart == 1)
	{
		// Replaces the clip and the volume on every GUI call, so inspector values for myBelch and
		// myVolume do not hold while the row is running.
		myBelch = Resources.Load ("frog1") as AudioClip;
		myVolume = 0.1f;
		// Lower depth draws on top, so a window at depth -3 covers this row.
		GUI.depth = -1;
		if (myRandSwitch == 0)
		{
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

		myRandSwitch=1;
		
		// Resets the croak count at the start of each cycle, once the timer has wrapped back below
		// 0.1.
		if (myTimer < 0.1f)
		{
			mySoundPlay=0;
		}

		
		if (myTimer >= 0.2f)
		{
			// Reveals come at 0.2, 0.6, 1.0, 1.4 and 1.8 units, which at a step of 0.8 is 0.25 to
			// 2.25 seconds into the cycle. Each position moves by a tenth of the width, the same
			// as a sigil's width, so the row has no gaps.
			GUI.DrawTexture(new Rect((6*Screen.width)/30,0.5F*Screen.height/30,Screen.width/10,Screen.height/6), myArray[i2], ScaleMode.StretchToFill, true, 0);
		}
		
		if (myTimer >= 0.6f)
		{
			GUI.DrawTexture(new Rect((9*Screen.width)/30,0.5F*Screen.height/30,Screen.width/10,Screen.height/6), myArray[i3], ScaleMode.StretchToFill, true, 0);
		}
		
		if (myTimer >= 1)
		{
			GUI.DrawTexture(new Rect((12*Screen.width)/30,0.5F*Screen.height/30,Screen.width/10,Screen.height/6), myArray[i4], ScaleMode.StretchToFill, true, 0);
		}
		
		if (myTimer >= 1.4f)
		{
			GUI.DrawTexture(new Rect((15*Screen.width)/30,0.5F*Screen.height/30,Screen.width/10,Screen.height/6), myArray[i5], ScaleMode.StretchToFill, true, 0);
		}
		
		if (myTimer >= 1.8f)
		{
			GUI.DrawTexture(new Rect((18*Screen.width)/30,0.5F*Screen.height/30,Screen.width/10,Screen.height/6), myArray[i6], ScaleMode.StretchToFill, true, 0);
		}
	
		// Skipped while the game is paused; a window of 0.1 covers several frames, so
		// mySoundPlay counts this cycle's croaks and each reveal croaks once.
		if (myTimer >= 0.2f && myTimer < 0.3f && mySoundPlay < 1
       && Time.timeScale != 0
       )
			{
            // A window of 0.1 units lasts 0.125 seconds at the default step, so below about 8
            // frames per second one frame can jump past it and that croak is skipped.
            audio.PlayOneShot(myBelch, myVolume);
            mySoundPlay = 1;
            }
		
		if (myTimer >= 0.6f && myTimer < 0.7f && mySoundPlay < 2
       && Time.timeScale != 0
       )
			{
            audio.PlayOneShot(myBelch, myVolume);
            mySoundPlay = 2;
            }
            
		if (myTimer >= 1 && myTimer < 1.1f && mySoundPlay < 3
       && Time.timeScale != 0
       )
			{
            audio.PlayOneShot(myBelch, myVolume);
            mySoundPlay = 3;
            }
            
		if (myTimer >= 1.4f && myTimer < 1.5f && mySoundPlay < 4
       && Time.timeScale != 0
       )
			{
            audio.PlayOneShot(myBelch, myVolume);
            mySoundPlay = 4;
            }
            
		if (myTimer >= 1.8f && myTimer < 1.9f && mySoundPlay < 5
       && Time.timeScale != 0
       )
			{
            audio.PlayOneShot(myBelch, myVolume);
            mySoundPlay = 5;
            }
            
    	}
    }
}
