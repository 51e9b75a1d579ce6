/*
 * Spawns myEnemy at this object every myLimit seconds of scaled time and counts spawns in
 * myAmount. When myAutoRacer is nonzero, each spawn's Point2Point component is switched off, given
 * its waypoints and switched on again, with myWaypoint1 as its first target.
 */
using UnityEngine;


[System.Serializable]
public class SpawnEveryX : MonoBehaviour
{
	public float myTimer = 0;
	public float myLimit = 4;
	public GameObject myEnemy = null;
	/// <summary>
	/// 0 skips route setup, 1 gives seven waypoints and 2 gives eight; any other nonzero value sets
	/// only the first target.
	/// </summary>
	public int myAutoRacer = 1;
	public GameObject myWaypoint1 = null;
	public GameObject myWaypoint2 = null;
	public GameObject myWaypoint3 = null;
	public GameObject myWaypoint4 = null;
	public GameObject myWaypoint5 = null;
	public GameObject myWaypoint6 = null;
	public GameObject myWaypoint7 = null;
	public GameObject myWaypoint8 = null;
	public int myAmount = 0;
	/// <summary>
	/// Spawning continues while myAmount is at most this value, so the default 9999 allows 10000
	/// spawns.
	/// </summary>
	public int myMaxAmount = 9999;

    void Update () {
    	// This accumulates seconds of scaled time; with the default limit of 4, a spawn happens
    	// about every 4 seconds, and any overshoot past the limit is dropped by the reset.
    	myTimer += 1 * Time.deltaTime;
		if(myTimer >= myLimit) {
			if(myAmount <= myMaxAmount) {
				GameObject myNewEnemy = (GameObject)Instantiate(myEnemy, transform.position, Quaternion.identity);
					myAmount += 1;
					// The timer resets only on a spawn, so once the cap is passed it keeps growing
					// and nothing more happens.
					myTimer = 0;
					if(myAutoRacer != 0) {
					 	// This reads the Point2Point component from the racer just spawned.
					 	Point2Point enemyMoveScript = (Point2Point)myNewEnemy.GetComponent("Point2Point");
					 	// myPointArray on the spawned prefab must already hold at least 7 slots
					 	// for mode 1, or 8 for mode 2, for the writes below.
					 	enemyMoveScript.enabled = false;
					 	enemyMoveScript.myNextPoint = myWaypoint1;
						if(myAutoRacer == 1) {
							enemyMoveScript.myPointNo = 7;
							enemyMoveScript.myPoint1 = myWaypoint1;
							enemyMoveScript.myPoint2 = myWaypoint2;
							enemyMoveScript.myPoint3 = myWaypoint3;
							enemyMoveScript.myPoint4 = myWaypoint4;
							enemyMoveScript.myPoint5 = myWaypoint5;
							enemyMoveScript.myPoint6 = myWaypoint6;
							enemyMoveScript.myPoint7 = myWaypoint7;
							enemyMoveScript.myPointArray[0] = myWaypoint1;
							enemyMoveScript.myPointArray[1] = myWaypoint2;
							enemyMoveScript.myPointArray[2] = myWaypoint3;
							enemyMoveScript.myPointArray[3] = myWaypoint4;
							enemyMoveScript.myPointArray[4] = myWaypoint5;
							enemyMoveScript.myPointArray[5] = myWaypoint6;
							enemyMoveScript.myPointArray[6] = myWaypoint7;
							
						} 
						if(myAutoRacer == 2) {
							enemyMoveScript.myPointNo = 8;
							enemyMoveScript.myPoint1 = myWaypoint1;
							enemyMoveScript.myPoint2 = myWaypoint2;
							enemyMoveScript.myPoint3 = myWaypoint3;
							enemyMoveScript.myPoint4 = myWaypoint4;
							enemyMoveScript.myPoint5 = myWaypoint5;
							enemyMoveScript.myPoint6 = myWaypoint6;
							enemyMoveScript.myPoint7 = myWaypoint7;
							enemyMoveScript.myPoint8 = myWaypoint8;
							enemyMoveScript.myPointArray[0] = myWaypoint1;
							enemyMoveScript.myPointArray[1] = myWaypoint2;
							enemyMoveScript.myPointArray[2] = myWaypoint3;
							enemyMoveScript.myPointArray[3] = myWaypoint4;
							enemyMoveScript.myPointArray[4] = myWaypoint5;
							enemyMoveScript.myPointArray[5] = myWaypoint6;
							enemyMoveScript.myPointArray[6] = myWaypoint7;
							enemyMoveScript.myPointArray[7] = myWaypoint8;
						}
						enemyMoveScript.enabled = true;
					} 
			}
		}
    }
}
