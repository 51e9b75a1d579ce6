/*
 * Walks a CharacterController through myPointArray, steering toward myNextPoint each frame and
 * taking the next entry once within 4 units. Targets run from index 1 up to myPointNo, so index 0
 * is never a target. Nothing moves until myNextPoint holds an initial target. With myLoop at 1,
 * reaching myPointNo sends it back to index 1.
 */
using UnityEngine;

[System.Serializable]
public class Point2Point : MonoBehaviour {
	
	public int myCounter;
	public int myPointNo;
	public GameObject myPoint1;
	public GameObject myPoint2;
	public GameObject myPoint3;
	public GameObject myPoint4;
	public GameObject myPoint5;
	public GameObject myPoint6;
	public GameObject myPoint7;
	public GameObject myPoint8;
	public GameObject myPoint9;
	public GameObject myPoint10;
	public GameObject myNextPoint;
	public GameObject[] myPointArray;
	private Vector3 monsterDirection;
	public int mySpeed;
	public float gravity;
	public int myLoop;
	
	// Use this for initialization
	public Point2Point() {
		myCounter = 1;
		myPointNo = 0;
		monsterDirection = Vector3.zero;
		mySpeed = 5;
		gravity = 20;
		myLoop = 0;
	}
	
	// Update is called once per frame
	public void Update () {
		if(myNextPoint != null)
			{
			CharacterController controller = (CharacterController) GetComponent( typeof(CharacterController) );
			
			float dist = Vector3.Distance(this.transform.position, myNextPoint.transform.position);
			
			//Face The Amorphous Shape Towards...
			transform.LookAt(myNextPoint.transform);
			
			//Rotate on the X Axis by 0
			Quaternion myRotationX = transform.rotation;
			myRotationX.x = 0;
			transform.rotation = myRotationX;
			
			//Rotateon the Z Axis by 0
			Quaternion myRotationZ = transform.rotation;
			myRotationZ.z = 0;
			transform.rotation = myRotationZ;
			
			//Move towards waypoint
			monsterDirection = new Vector3 (0, -1 * gravity, 1 );
			monsterDirection = transform.TransformDirection( monsterDirection );
			// Speed scales the whole vector, so at defaults this is 5 units per second forward and
			// 100 down. The controller's collisions hold it on the ground.
			monsterDirection *= mySpeed;
			controller.Move(monsterDirection * Time.deltaTime);
			
			//MYCOUNTER ACTIVATE
			if(myCounter == 1)
				myNextPoint = myPointArray[1];
			
			
			// Without looping, once myCounter reaches myPointNo the last point stays the target,
			// and the object keeps pushing toward it.
			if(dist <= 4 && myCounter < myPointNo)
				{
				myCounter = myCounter + 1;
				myNextPoint = myPointArray[myCounter];
				}
				
			if(myLoop == 1)
				if(myCounter >= myPointNo)
					{
					myCounter = 1;
					myNextPoint = myPointArray[1];
					}
			}
		
	}
}
