/*
 * Turns the object each frame toward whatever is tagged ObjectLook, then zeroes the x and z
 * quaternion components so only the turn about the vertical axis remains.
 */
using System;
using UnityEngine;


[Serializable]
	public class FaceCamera : MonoBehaviour
	{
		public void Update ()
		{
			GameObject faceTarget = GameObject.FindWithTag("ObjectLook");
			
			if(faceTarget != null)
			{
			transform.LookAt(faceTarget.transform);
			
			
		    Quaternion faceRotation = transform.rotation;
		    faceRotation.x = 0;
		    transform.rotation = faceRotation;
			faceRotation = transform.rotation;
			faceRotation.z = 0;
			transform.rotation = faceRotation;
		 	}
			
		}
		
	}
