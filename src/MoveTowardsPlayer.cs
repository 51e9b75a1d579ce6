/*
 * Each frame, while the object tagged Player is closer than myRange, turns to face it about the
 * vertical axis and moves forward through the CharacterController at mySpeed, with gravity pulling
 * down.
 */
using UnityEngine;

[System.Serializable]
public class MoveTowardsPlayer : MonoBehaviour {

	public int myRange = 30;
	public int mySpeed = 5;
	public float gravity = 20;

	private Vector3 monsterDirection = Vector3.zero;

	public void Update () {
		CharacterController controller = (CharacterController)GetComponent(typeof(CharacterController));
		GameObject player = GameObject.FindWithTag("Player");
		if(player != null){
			float distance = Vector3.Distance(transform.position, player.transform.position);
			if(distance < myRange){
				// Faces the player, kept upright like Point2Point.
				transform.LookAt(player.transform);
				Quaternion myRotation = transform.rotation;
				myRotation.x = 0;
				myRotation.z = 0;
				transform.rotation = myRotation;

				monsterDirection = new Vector3(0, 0, 1);
				monsterDirection = transform.TransformDirection(monsterDirection);
				monsterDirection *= mySpeed;
				monsterDirection.y -= gravity;
				// With the defaults and a 0.02 s frame, this step is 0.1 forward and 0.4 down.
				controller.Move(monsterDirection * Time.deltaTime);
			}
		}
	}
}
