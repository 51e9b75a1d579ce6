/*
 * Each frame, picks this object's texture and the player's walk speed from player state read off
 * the object tagged "Player". Hunger at or below 60 or depression at or below 20 swaps every
 * movement texture for the crawl texture and uses the crawl speed. While sleep is enabled, the
 * sleep texture wins. Otherwise Jump starts an attack whose timer holds the attack texture, then
 * movement input picks a texture, and prayer can override it and stop walking.
 */
using UnityEngine;
using System;

[Serializable]
public class ChangingTexture : MonoBehaviour {
	
	public Texture WalkText;
	public Texture StandText;
	public Texture LeftText;
	public Texture RightText;
	public Texture AttackText;
	public Texture myHurtText;
	
	public int myAttackCount;
	
	public Texture mySleepText;
	public Texture myPrayText;

	public float myWait;
	public float myWaitLimit = 0.3f;

	public Transform myAttackPos;
	
	public Texture myWalkNormalText;
	public Texture myWalkCrawlText;
	public Texture myStandNormalText;
	public Texture myLeftNormal;
	public Texture myRightNormal;
	
	public Transform myAttackCollider;
	public AudioClip myKillSound;

	public int myHurt;
	public int myWaitSecond;
	public int myMaxSpeed = 11;
	public int myCrawlSpeed = 6;
	
	public void  Update (){
		GameObject PlayerTag = GameObject.FindWithTag ("Player");
		SleepScript mySleep = (SleepScript)PlayerTag.gameObject.GetComponent("SleepScript");
		PrayScript myPray = (PrayScript)PlayerTag.gameObject.GetComponent("PrayScript");
		SimpleWalk myWalk = (SimpleWalk)PlayerTag.gameObject.GetComponent("SimpleWalk");
		HungerScript myHungerS = (HungerScript)PlayerTag.gameObject.GetComponent("HungerScript");
		DepressionSystem myDepressionS = (DepressionSystem)PlayerTag.gameObject.GetComponent("DepressionSystem");

		// Either condition alone selects crawl: hunger 70 with depression 15 still crawls.
		if (myHungerS.myHungerGauge <= 60 || myDepressionS.myDepression <= 20)
		{
			
		WalkText = myWalkCrawlText;
		StandText = myWalkCrawlText;
		LeftText = myWalkCrawlText;
		RightText = myWalkCrawlText;
		myWalk.speed = myCrawlSpeed;
		}
		
		else
		{
			
		WalkText = myWalkNormalText;
		StandText = myStandNormalText;
		LeftText = myLeftNormal;
		RightText = myRightNormal;
		myWalk.speed = myMaxSpeed;
		}
		
		if (mySleep.enabled)
		renderer.material.mainTexture=mySleepText;
		else {
		
		// myAttackCount latches at 1, so a new attack can start only after the timer below resets
		// it.
		if (Input.GetButtonDown("Jump") && myAttackCount == 0)
		{
			AudioSource playerSound = (AudioSource)PlayerTag.gameObject.GetComponent("AudioSource");
			playerSound.PlayOneShot(myKillSound,1.5F);
			renderer.material.mainTexture=AttackText;
			myAttackCount = 1;
			
				Instantiate(myAttackCollider,new Vector3(myAttackPos.position.x,myAttackPos.position.y,myAttackPos.position.z),Quaternion.identity);

		}
		
		if (myAttackCount == 1 && myWait <= myWaitLimit)
		{
			// Adds elapsed seconds: with a limit of 0.3 at 60 fps, about 19 frames pass before the
			// reset.
			myWait += 1 * Time.deltaTime;
		}
		// Every movement branch requires myWait to be 0, so during an attack no movement texture
		// replaces the attack texture. Vertical input is checked before horizontal.
		if (myWait > myWaitLimit)
		{
			myWait = 0;
			myAttackCount = 0;
		}else
		if (Input.GetAxis("Vertical") == 0 && Input.GetAxis("Horizontal") == 0 && myWait == 0)
				renderer.material.mainTexture=StandText;
		else if ((Input.GetAxis("Vertical") != 0) && myWait == 0) {
		renderer.material.mainTexture=WalkText;
		}
		else if ((Input.GetAxis("Horizontal") < 0) && myWait == 0) {
		renderer.material.mainTexture=LeftText;
		}
		else if ((Input.GetAxis("Horizontal") > 0) && myWait == 0) {
		renderer.material.mainTexture=RightText;
		
		}
			
		// In any other prayer state, each frame sets myPrayerSwitch back to 0 and re-enables
		// walking.
		if (myPray.myPrayerSwitch == 1 && myPray.myPrayerTimeOut == 0)
		{
		renderer.material.mainTexture = myPrayText;
		myWalk.enabled = false;
		}
		else
		{
		myPray.myPrayerSwitch = 0;
		myWalk.enabled = true;
		}
		}
		
	}
	
	public void  Main (){

}
}
