/*
 * Slides the camera from start to end over time; Vector3.Lerp clamps its factor to 0..1, so at
 * mySpeed 2 the camera is halfway after 0.25 seconds and arrives at 0.5.
 */
using UnityEngine;

[System.Serializable]
public class TitleCamera : MonoBehaviour {

	public Transform start;
	public Transform end;
	public Transform myNewPoint1;
	public Transform myNewPoint2;
	public Transform myNewPoint3;
	public Transform myNewPoint4;
	public Transform myNewPoint5;
	public int myCounter=0;
	public float mySpeed = 2.0f;
	public float myDistance;
	public float myTimer= 0;
	

	// Update is called once per frame
	public void Update () {

		myTimer += Time.deltaTime;

		myDistance=Vector3.Distance(transform.position,end.position);
			transform.position = Vector3.Lerp(start.position, end.position, mySpeed * myTimer);
	}
}
