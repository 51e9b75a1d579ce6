/*
 * Turns this object to face its target on each LateUpdate, either at once or by easing.
 */
using UnityEngine;


[System.Serializable]
[AddComponentMenu("Camera-Control/Smooth Look At")]
public class SmoothLookAt : MonoBehaviour
{
    public Transform target;
    public float damping = 6.0f;
    public bool smooth = true;
    void LateUpdate (){
	  if (target) {
            if (smooth)
          {
            // Look at and dampen the rotation
            var rotation = Quaternion.LookRotation(target.position - transform.position);
            // Slerp covers deltaTime times damping of the remaining turn each frame, about 12
            // percent at 0.02 seconds with the default 6.
            transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
          }
          else
          {
            // Just lookat
            transform.LookAt(target);
          }
         }
      }
    
    void Start (){
        // Make the rigid body not change rotation
       if (rigidbody)
            rigidbody.freezeRotation = true;
    } 
}
