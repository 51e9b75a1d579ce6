/*
 * Makes an enemy spawn one monster at mySpawnPos when the player comes within myRange, showing its
 * attack texture at that moment. After the timer expires it shows the normal texture again.
 * Another spawn is allowed only once the previous clone has been destroyed.
 */
using UnityEngine;


[System.Serializable]
public class EnemySpawnsEnemies : MonoBehaviour
{
		public int myRange = 30;
		public GameObject myMonster;
		public GameObject mySpawnPos;
		public int mySpawnSwitch = 0;
		public GameObject clone;
		public float myWaitTime = 1.0f;
		public float myTimer = 0.0f;
		public GameObject myEnemyRenderer;
		public Texture2D myEnemyAttackAnimation;
		public Texture2D myEnemyNormalAnimation;
		
		
		public void Update ()
		{
		
			GameObject player = GameObject.FindWithTag("Player");
			
			float distance = Vector3.Distance(transform.position, player.transform.position);
		
			if (distance <= myRange)
		    {
			if(mySpawnSwitch == 0)
			{
			myEnemyRenderer.renderer.material.mainTexture = myEnemyAttackAnimation;
				
			clone = (GameObject)Instantiate(myMonster, mySpawnPos.transform.position, Quaternion.identity);
			
			mySpawnSwitch = 1;
			}
		    }
			
		if(mySpawnSwitch == 1)
		{
			// At 0.8 per second against the default wait of 1.0, this takes 1.25 seconds.
			myTimer  = myTimer + (0.8f * Time.deltaTime);
		}
			
		if(myTimer >= myWaitTime)
		{
			myTimer = 0;
			
			myEnemyRenderer.renderer.material.mainTexture = myEnemyNormalAnimation;
			
			if(clone == null)
			mySpawnSwitch = 0;
		}
		
		}
		
		
}
