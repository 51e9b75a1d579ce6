/*
 * Keeps this object a fixed distance behind its target, easing toward the target's yaw and toward
 * a point height units above it. LateUpdate runs after the frame's Update calls, so the target's
 * new position is already set.
 */
using UnityEngine;


[System.Serializable]
[AddComponentMenu("Camera-Control/Smooth Follow")]
public class SmoothFollow : MonoBehaviour
{
    public Transform target;
    public float distance = 10.0f;
    public float height = 5.0f;
    public float heightDamping = 2.0f;
    public float rotationDamping = 3.0f;
    void LateUpdate (){

       if (!target)
            return;
       
        float wantedRotationAngle = target.eulerAngles.y;
        float wantedHeight = target.position.y + height;
        float currentRotationAngle = transform.eulerAngles.y;
        float currentHeight = transform.position.y;
        currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
        // Lerp closes heightDamping times deltaTime of the gap each frame; at 2 and 0.02 seconds,
        // that is 4 percent.
        currentHeight = Mathf.Lerp(currentHeight,wantedHeight,heightDamping*Time.deltaTime);
        var currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
    
        transform.position = target.position;
        transform.position = transform.position - currentRotation * Vector3.forward * distance;
    
        transform.position = new Vector3(transform.position.x,currentHeight,transform.position.z);

        transform.LookAt (target);
 
     } 
}
