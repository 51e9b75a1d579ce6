/*
 * Runs optional rigidbody behaviours from FixedUpdate, each switched on by setting its flag to 1:
 * a back-and-forth spin, gravity toggling, a slow downward drift and kinematic toggling. All of
 * them share one timer. Shake and gravity reset it at 2 seconds and run before the kinematic
 * check, so combining either one with the kinematic mode keeps the timer from passing 2, and the
 * kinematic window is never reached.
 */
using UnityEngine;

[System.Serializable]
public class RigidbodyMovement : MonoBehaviour {
    
 	public Vector3 eulerAngleVelocity;
 	public float myTimer;
 	public int myShake;
 	public int myGravity;
 	public int myMoveDown;
 	public int myKinematic;
 	
 	// Use this for initialization
	public RigidbodyMovement() {
	 	myTimer = 0;
	 	myShake = 0;
	 	myGravity = 0;
	 	myMoveDown = 0;
	 	myKinematic = 0;
		eulerAngleVelocity = new Vector3(0, 1, 0);
		
    }
    
    public void FixedUpdate () {
    
    	myTimer = myTimer + Time.deltaTime;
 
    	if(myShake == 1)
    		{
    		Quaternion deltaRotation = Quaternion.Euler(eulerAngleVelocity * Time.deltaTime);
    		rigidbody.MoveRotation(rigidbody.rotation * deltaRotation);
 			
 				if(myTimer >= 2)
 					{
 					// Reversing every 2 seconds at 1 degree per second swings the body back and
 					// forth through 2 degrees.
 					eulerAngleVelocity = eulerAngleVelocity * -1;
 					myTimer = 0;
 					}
			}
 		
 		if(myGravity == 1)
 			{
	 			if(myTimer <= 1)
	 				gameObject.rigidbody.useGravity= true;
	 			if(myTimer > 1)
	 				gameObject.rigidbody.useGravity= false;
	 			
	 			if(myTimer >= 2)
 							myTimer = 0;
 			}
 			
 			
 			if(myMoveDown == 1)
 			 	{
 			 	Vector3 deltaPosition = new Vector3(0, 0.001f * -1, 0);
 			 	rigidbody.MovePosition(rigidbody.position + deltaPosition * Time.deltaTime);		
 			 	}
 			 	
 			if(myKinematic == 1)
 			{
 			 	if(myTimer > 2 && myTimer <= 2.5f)
 			 	{
 			 		gameObject.rigidbody.isKinematic = true;
 			 	}
 			 	
 			 	if(myTimer > 2.5f)
 			 	{
 			 		gameObject.rigidbody.isKinematic = false;
 			 	}
 			 	
 			 	if(myTimer >= 4)
 					myTimer = 0;
 			}
    }
}
