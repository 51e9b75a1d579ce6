/*
 * Runs an enemy's attack cycle from its trigger. While the player stays inside, it stops the
 * parent's walking or flying movement, shows the attack texture, enables BattleScript, and sets
 * myTimer to 1. Update clears that lock after a hurt wait. Once the player leaves, Update counts a
 * pause, then restores the normal texture and re-enables movement.
 */
using System;
using UnityEngine;

[System.Serializable]
	public class BattleCollideScript : MonoBehaviour {
		
		public Texture myEnemyAnimation;
		public Texture myEnemyAttackAnimation;
		/// <summary>
		/// While this is 1, the player staying in the trigger starts no new attack until Update
		/// resets it.
		/// </summary>
		public int myTimer = 0;
		public float myHurtWait = 0;
		public AudioClip myHurtSound;
		public GameObject myEnemyRenderer;
		public  GameObject myEnemyParent;
		public MoveTowardsPlayer myEnemyMove;
		public  FlyTowardsPlayer myEnemyFly;
		public float myPauseCounter = 0;
		public float myPauseLimit = 0.8f;
		public int myCounterSwitch = 0;
		/// <summary>
		/// 0 selects MoveTowardsPlayer and 1 selects FlyTowardsPlayer; any other value touches
		/// neither.
		/// </summary>
		public int myIsFlying = 0;
		public BattleScript myBattleScript;

	
	
		   public void OnTriggerStay (Collider other){
		
			if (other.gameObject.tag == "Player"){
				if (myTimer == 0 ){
					if(myIsFlying == 0){
						myEnemyMove = (MoveTowardsPlayer) myEnemyParent.GetComponent("MoveTowardsPlayer");
						myEnemyMove.enabled = false;
					}
					
					if(myIsFlying == 1){
						myEnemyFly = (FlyTowardsPlayer) myEnemyParent.GetComponent("FlyTowardsPlayer");
						myEnemyFly.enabled = false;
					}
					
					myEnemyRenderer.renderer.material.mainTexture = myEnemyAttackAnimation;
					myBattleScript = (BattleScript) myEnemyParent.GetComponent("BattleScript");
					myBattleScript.enabled = true;
					myTimer = 1;
				}
			}
		}
		
		
		   public void OnTriggerExit (Collider other){
		
			// The player leaving the trigger starts the pause before the enemy moves again.
			if (other.gameObject.tag == "Player")
				myCounterSwitch = 1;
		
		}
		
		
		public void Update (){
				
		
		if(myTimer == 1){
			// Adding 0.8 per second up to 0.8 makes the wait last about one second whatever the
			// frame rate.
			myHurtWait += 0.8f * Time.deltaTime;
		}


		if(myHurtWait >= 0.8f){
			myTimer = 0;
			myHurtWait = 0;		
		}	
			
					
		if(myCounterSwitch == 1){
			// With the default limit of 0.8, the pause also lasts about one second; a limit of 0.4
			// would give half a second.
			myPauseCounter += 0.8f * Time.deltaTime;
		}
			
		if(myPauseCounter >= myPauseLimit){
			myEnemyRenderer.renderer.material.mainTexture = myEnemyAnimation;
			
			if(myIsFlying == 0){
				myEnemyMove = (MoveTowardsPlayer) myEnemyParent.GetComponent("MoveTowardsPlayer");
				myEnemyMove.enabled = true;
			}
				
			if(myIsFlying == 1){
				myEnemyFly = (FlyTowardsPlayer) myEnemyParent.GetComponent("FlyTowardsPlayer");
				myEnemyFly.enabled = true;
			}			
				
				
			// Clearing both values stops the restore repeating every frame until the player next
			// leaves.
			myPauseCounter = 0;
			myCounterSwitch = 0;
			
				
						
		}		
				
		}		
	
	
	
	
	
	
	public void Main (){}
	
	
}
