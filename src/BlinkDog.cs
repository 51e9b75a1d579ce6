/*
 * Moves this object through five marker objects in a loop: position 1, 2, 3, 4, 5, then back to 1.
 * It takes one step each time myTimer builds up a second of scaled game time, so the hopping stops
 * while time scale is zero.
 */
using UnityEngine;
[System.Serializable]
public class BlinkDog : MonoBehaviour
{
	public GameObject myPos1;
	public GameObject myPos2;
	public GameObject myPos3;
	public GameObject myPos4;
	public GameObject myPos5;
	public virtual void Update()
	{
		myTimer += 1*Time.deltaTime;
		// Every branch resets myTimer to 0, so at most one jump happens per frame even though all
		// six checks run in order.
		if (myPosTracker == 0 && myTimer >= 1)
		{
			gameObject.transform.position = myPos1.transform.position;
			myPosTracker = 1;
			myTimer = 0;
		}
		if (myPosTracker == 1 && myTimer >= 1)
		{
			gameObject.transform.position = myPos2.transform.position;
			myPosTracker = 2;
			myTimer = 0;
		}
		if (myPosTracker == 2 && myTimer >= 1)
		{
			gameObject.transform.position = myPos3.transform.position;
			myPosTracker = 3;
			myTimer = 0;
		}
		if (myPosTracker == 3 && myTimer >= 1)
		{
			gameObject.transform.position = myPos4.transform.position;
			myPosTracker = 4;
			myTimer = 0;
		}
		if (myPosTracker == 4 && myTimer >= 1)
		{
			gameObject.transform.position = myPos5.transform.position;
			myPosTracker = 5;
			myTimer = 0;
		}
		if (myPosTracker == 5 && myTimer >= 1)
		{
			gameObject.transform.position = myPos1.transform.position;
			myPosTracker = 1;
			myTimer = 0;
		}
	}
	public virtual void Main()
	{
	}
	public float myTimer	 = 0;
	public int myPosTracker	 = 0;
}
