/*
 * Draws myGuiPic as a panel flush with the right edge, at its own width and stretched to the full
 * screen height.
 */
using System;
using UnityEngine;


[Serializable]
	public class GUIBaseSide : MonoBehaviour
	{
		public Texture2D myGuiPic;


		
		public void OnGUI ()
		{
			GUI.depth = -3;
			
			GUI.DrawTexture( new Rect( Screen.width - myGuiPic.width, 0, myGuiPic.width, Screen.height), myGuiPic, ScaleMode.StretchToFill);
		
		}
	
		
	}
