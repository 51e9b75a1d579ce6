/*
 * Turns and moves a CharacterController each frame from the input axes, using the same steps and
 * defaults as SimpleWalk.
 */
using System;
using UnityEngine;
[Serializable]
public class SkellyWalk : MonoBehaviour
{
    public float speed;
    public float turnSpeed;
    public float gravity;
    public float jumpStrength;
    private Vector3 moveDirection;
    public SkellyWalk()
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
        // The turn is in degrees per second. Horizontal at 1 with turnSpeed 40 gives 40 degrees
        // per second, scaled per frame by Time.deltaTime.
        characterController.transform.Rotate(0, turnSpeed * Input.GetAxis("Horizontal") * Time.deltaTime, 0);
        moveDirection = new Vector3(0, -1 * gravity, Input.GetAxis("Vertical"));
        moveDirection = transform.TransformDirection(moveDirection);
        moveDirection *= speed;
        characterController.Move(moveDirection * Time.deltaTime);
    }
    public void Main()
    {
    }
}
