/*
 * Makes an enemy hurt the player on contact and pause while doing so. Touching the player disables
 * the enemy's ground or flying movement component, chosen by myIsFlying. It also swaps in the
 * attack texture, plays a hurt sound and takes one hit point. Update then runs a hurt cooldown
 * and, once the player has left, a pause timer that restores the texture and movement.
 */
using UnityEngine;

[System.Serializable]
public class EnemyCollideScript : MonoBehaviour
{
	public Texture myEnemyAnimation;
	public Texture myEnemyAttackAnimation;
	public int myTimer = 0;
	public float myHurtWait = 0;
	public AudioClip myHurtSound;
	public GameObject myEnemyRenderer;
	public GameObject myEnemyParent;
	public MoveTowardsPlayer myEnemyMove;
	public FlyTowardsPlayer myEnemyFly;
	public float myPauseCounter = 0;
	public float myPauseLimit = 0.8f;
	public int myCounterSwitch = 0;
	public int myIsFlying = 0;
	
	public void OnTriggerStay(Collider other) 
	{
        if(other.gameObject.tag == "Player")
		{
			// myTimer is the cooldown flag: while it is 1, further contact does nothing. The wait
			// grows at 0.8 per second against a limit of 0.8, so there is at most one hit per
			// second of contact.
			if(myTimer == 0)
			{
				if(myIsFlying == 0)
				{
				myEnemyMove = (MoveTowardsPlayer)myEnemyParent.GetComponent("MoveTowardsPlayer");
				myEnemyMove.enabled = false;
				}
				
				if(myIsFlying == 1)
				{
				myEnemyFly = (FlyTowardsPlayer)myEnemyParent.GetComponent("FlyTowardsPlayer");
				myEnemyFly.enabled = false;
				}
				
				if(myEnemyAttackAnimation != null)
				myEnemyRenderer.renderer.material.mainTexture = myEnemyAttackAnimation;
				
				HitPoints myHitPoints = (HitPoints)other.gameObject.GetComponent("HitPoints");
				
				other.audio.PlayOneShot(myHurtSound);
			
			    myHitPoints.myHitpoints = myHitPoints.myHitpoints - 1;
		
			    myTimer = 1;
			}
	    }
	}
	
	public void OnTriggerExit(Collider other) 
	{
		// The player leaving starts the pause. At 0.8 per second against the default limit of 0.8,
		// movement and the normal texture return after 1 second.
		if (other.gameObject.tag == "Player")
			myCounterSwitch = 1;
	}
	
	public void Update()
	{
		if(myTimer == 1)
		myHurtWait = myHurtWait + (0.8f * Time.deltaTime);
		
		if(myHurtWait >= 0.8f)
		{
		myTimer = 0;
		myHurtWait = 0;
		}
		
		// The pause only starts after OnTriggerExit, so the enemy stays stopped for as long as the
		// player remains inside the trigger.
		if(myCounterSwitch == 1)
		myPauseCounter = myPauseCounter + (0.8f * Time.deltaTime);
		
		if(myPauseCounter >= myPauseLimit)
		{
		    if(myEnemyAnimation != null)
			myEnemyRenderer.renderer.material.mainTexture = myEnemyAnimation;
			
			if(myIsFlying == 0)
			{
			myEnemyMove = (MoveTowardsPlayer)myEnemyParent.GetComponent("MoveTowardsPlayer");

			if(myEnemyMove != null)
		    myEnemyMove.enabled = true;
			}
			
			if (myIsFlying == 1)
			{
			myEnemyFly = (FlyTowardsPlayer)myEnemyParent.GetComponent("FlyTowardsPlayer");
			myEnemyFly.enabled = true;
			}
			
			myPauseCounter = 0;
		    myCounterSwitch = 0;
		}
		
	}
	
}
