/*
 * Drives a CharacterController each frame from the input axes. Horizontal turns the object about
 * its up axis, and Vertical moves it along its facing under a constant downward push.
 */
using System;
using UnityEngine;
[Serializable]
public class SimpleWalk : MonoBehaviour
{
    public float speed;
    public float turnSpeed;
    public float gravity;
    public float jumpStrength;
    public AudioClip myRoroSFX;
    private Vector3 moveDirection;
    public SimpleWalk()
    {
        speed = 25;
        turnSpeed = 40;
        gravity = 20;
        jumpStrength = 40;
        moveDirection = Vector3.zero;
    }
    public void Update()
    {
        CharacterController characterController = (CharacterController)GetComponent(typeof(CharacterController));
        characterController.transform.Rotate(0, turnSpeed * Input.GetAxis("Horizontal") * Time.deltaTime, 0);
        moveDirection = new Vector3(0, -1 * gravity, Input.GetAxis("Vertical"));
        moveDirection = transform.TransformDirection(moveDirection);
        // Speed also scales the gravity term. With Vertical at 1 the move is 25 units/s forward
        // and 500 units/s down until collision stops it.
        moveDirection *= speed;
        characterController.Move(moveDirection * Time.deltaTime);
    }
    public void Main()
    {
    }
}
