/*
 * Hides the gruel and plays a sound when the player enters its trigger, and ignores further
 * entries while it is hidden.
 */
using UnityEngine;

[System.Serializable]
public class RespawningGruel : MonoBehaviour {
	
	public float myGruelTimer;
	public int myGruelSwitch;
	public AudioClip myGruelSound;
	
	// Use this for initialization
	public RespawningGruel() {
		myGruelTimer = 0;
		myGruelSwitch = 0;
	}
	
	public void OnTriggerEnter (Collider other) {
		 if(other.gameObject.tag == "Player" && myGruelSwitch == 0)
		 	{
		 	this.renderer.enabled = false;
		 	this.audio.PlayOneShot(myGruelSound);
		 	myGruelSwitch = 1;
		 	}
	}
	
	// Update is called once per frame
	public void Update () {
		 if(myGruelSwitch == 1)
		 		myGruelTimer = myGruelTimer + 0.8f * Time.deltaTime;
		 // The timer grows by 0.8 per second, so the gruel reappears after 6.25 seconds.
		 if(myGruelTimer >= 5)
		 	{
		 	this.renderer.enabled = true;
		 	myGruelSwitch = 0;
		 	myGruelTimer = 0;
		 	}
	}
}
