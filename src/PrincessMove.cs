using UnityEngine;

[System.Serializable]
public class PrincessMove : MonoBehaviour {

	public int myRange;
	public int mySpeed;
	public float gravity;
	public float myMaxDistance;
	private Vector3 monsterDirection;
	
	// Use this for initialization
	public PrincessMove() {
		myRange = 30;
		mySpeed = 5;
		gravity = 20;
		myMaxDistance = 7;
		monsterDirection = Vector3.zero;
	}
	
	// Update is called once per frame
	public void Update () {
		 // Follows the player but halts within myMaxDistance (7 units), so it never crowds the
		 // player.
		 CharacterController controller = (CharacterController) GetComponent( typeof(CharacterController) );
		 GameObject player = GameObject.FindWithTag("Player");
		 if(player != null)
		 	{
		 	float distance = Vector3.Distance(this.transform.position, player.transform.position);
			// These values are fetched but unused; a missing StartVars object or component still
			// throws here.
			GameObject myStartVars = GameObject.FindWithTag("StartVars");
			SigilMasterList mySigilVars = (SigilMasterList)myStartVars.GetComponent("SigilMasterList");	
		 	
		 	if (distance > myMaxDistance)
				{
					//Face The Amorphous Shape Towards The Agent
					transform.LookAt(player.transform);

					//Rotateon the Z Axis by 0
					Quaternion myRotation = transform.rotation;
					// Only the roll is cleared, so the body may still pitch toward a player above or
					// below it.
					myRotation = Quaternion.Euler(myRotation.eulerAngles.x, myRotation.eulerAngles.y, 0);
					transform.rotation = myRotation;
					
					//Move towards the player
					monsterDirection = new Vector3 (0, 0, 1 );
					monsterDirection = transform.TransformDirection( monsterDirection );
					monsterDirection *= mySpeed;
					controller.Move(monsterDirection * Time.deltaTime);		 		
				}
			}
	}
}
