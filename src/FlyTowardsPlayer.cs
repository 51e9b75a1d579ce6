/*
 * Flies an enemy straight at the player while it is within myRange, with no gravity applied. Each
 * frame in range it also writes its sigil textures into the SigilMasterList on the StartVars
 * object and sets that list's attack switch.
 */
using UnityEngine;

[System.Serializable]
public class FlyTowardsPlayer : MonoBehaviour
{
		public Texture2D myEnemySigil1;
	    public Texture2D myEnemySigil2;
	    public Texture2D myEnemySigil3;
	    public Texture2D myEnemySigil4;
	    public Texture2D myEnemySigil5;
	    public Texture2D myEnemySigil6;
		public int myRange = 30;
		public int mySpeed = 5;
		public float gravity = 20;

		private Vector3 monsterDirection = Vector3.zero;

		
		public void Update ()
		{
		    	CharacterController controller = (CharacterController)GetComponent(typeof(CharacterController));
			
			    GameObject player = GameObject.FindWithTag("Player");
			
			    if(player != null)
			    {
			
		    	float distance = Vector3.Distance(transform.position, player.transform.position);
			
			    GameObject myStartVars = GameObject.FindWithTag("StartVars");
			
			    SigilMasterList mySigils = (SigilMasterList)myStartVars.GetComponent("SigilMasterList");
			
            	if(distance < myRange)
        		{
					
            	// Eight slots are filled from six textures: slots 2 and 3 both get the third
            	// texture, and slots 5 and 6 both get the fifth.
            	mySigils.myDescriptionSigils[0] = myEnemySigil1;
	        	mySigils.myDescriptionSigils[1] = myEnemySigil2;
	        	mySigils.myDescriptionSigils[2] = myEnemySigil3;
		    	mySigils.myDescriptionSigils[3] = myEnemySigil3;
	       		mySigils.myDescriptionSigils[4] = myEnemySigil4;
	        	mySigils.myDescriptionSigils[5] = myEnemySigil5;
	        	mySigils.myDescriptionSigils[6] = myEnemySigil5;
	       		mySigils.myDescriptionSigils[7] = myEnemySigil6;
			
			    mySigils.myAttackSwitch = 1;
			
				// LookAt keeps the pitch toward the player and only z is zeroed, so moving along
				// local forward climbs or dives to the player's height.
				transform.LookAt(player.transform);
				Quaternion newRotation = transform.rotation;
				newRotation.z = 0;
				transform.rotation = newRotation;	
				
				
				monsterDirection = new Vector3(0, 0, 1);
				monsterDirection = transform.TransformDirection(monsterDirection);
				monsterDirection *= mySpeed;

				controller.Move(monsterDirection * Time.deltaTime);
				}
			}
				
			
		}
		
}
