/*
 * Moves a CharacterController from the horizontal and vertical input axes, relative to its facing,
 * under constant gravity.
 */
using System;
using UnityEngine;

// Require a character controller to be attached to the same game object
[Serializable]
[RequireComponent(typeof(CharacterController))]
	public class FPSWalker : MonoBehaviour
	{
		public float speed = 6.0f;
		public float jumpSpeed = 8.0f;
		public float gravity = 20.0f;

		private Vector3 moveDirection = Vector3.zero;
		private bool grounded = false;
		
		public void FixedUpdate ()
		{
			// Input is read only on the ground, so in the air the last horizontal velocity carries
			// on while gravity keeps adding downward speed.
			if (grounded)
			{
				moveDirection = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));
				moveDirection = this.transform.TransformDirection(moveDirection);
				moveDirection *= speed;
			}

			// Apply gravity
			moveDirection.y -= gravity * Time.deltaTime;
			// Move the controller
			CharacterController controller = (CharacterController)GetComponent(typeof(CharacterController));
			CollisionFlags flags = controller.Move(moveDirection * Time.deltaTime);
			grounded = (flags & CollisionFlags.CollidedBelow) != 0;
		}
		
	}
