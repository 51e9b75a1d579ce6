/*
 * When the player collides with this object, makes the player's rigidbody non-kinematic and
 * subject to gravity.
 */
using UnityEngine;

[System.Serializable]
public class RigidbodySwitch : MonoBehaviour {
    
 	// Use this for initialization
	public RigidbodySwitch() {
	}
    
    public void OnCollisionEnter (Collision other) {
    	if(other.gameObject.tag == "Player")
    		{
    		Rigidbody myRigidBody = other.rigidbody;
 			myRigidBody.isKinematic = false;		
 			myRigidBody.useGravity = true;				
			}
    }
}
