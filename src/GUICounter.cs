/*
 * Holds the meat, goblet and corruption values that EatingScript reads and spends, and draws the
 * goblet and meat counts near the top right of the screen.
 */
using System;
using UnityEngine;


[Serializable]
	public class GUICounter : MonoBehaviour
	{
		public int myMeatCount = 0;
		public int myGobletCount = 0;
		public GUIStyle myNewGuiStyle;
		public Font myFont;
		public Texture2D myGobCountText;
		public Texture2D myMeatCountText;
		public int myCorruption = 0;
		
		
		/// <summary>
		/// Counts below zero are raised back to zero each frame.
		/// </summary>
		public void Update ()
		{
			if(myMeatCount < 0)
			myMeatCount = 0;
			
			if(myGobletCount < 0)
			myGobletCount = 0;
		}
		
		public void OnGUI ()
		{
			myNewGuiStyle.normal.textColor = Color.black;
		    myNewGuiStyle.font = myFont;

		    GUI.depth = -2;	
			
			GUI.Label( new Rect( 22.2f * Screen.width / 30, 2 * Screen.height / 30, 30, 30), "#" + this.myGobletCount, myNewGuiStyle);
			
			GUI.Label( new Rect( 28.2f * Screen.width / 30, 2 * Screen.height / 30, 30, 30), "#" + this.myMeatCount, myNewGuiStyle);
		}
		
}
