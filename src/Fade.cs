/*
 * Draws a full-screen texture whose alpha steps toward 0 or 1 on each GUI call, so the screen
 * starts opaque and clears.
 */
using System;
using UnityEngine;

[Serializable]
public class Fade : MonoBehaviour
{
	public Texture2D fadeOutTexture;
	public float fadeSpeed = 0.3f;
	public int drawDepth = -1000;
	private float alpha = 1.0f;
	private int fadeDir = -1;

	public Fade()
	{
		fadeSpeed = 0.3f;
		drawDepth = -1000;
		alpha = 1.0f;
		fadeDir = -1;
	}

	public void OnGUI()
	{
		// Clamping stops the drift at the ends; at speed 0.3, clearing takes about 3.3 s of summed
		// deltaTime.
		alpha += fadeDir*fadeSpeed*Time.deltaTime;
		alpha = Mathf.Clamp01(alpha);
		GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, alpha);
		GUI.depth = drawDepth;
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeOutTexture);
	}

	public void fadeIn()
	{
		fadeDir = - 1 ;
	}

	public void fadeOut()
	{
		fadeDir = 1;
	}

	public void Start()
	{
		alpha = 1;
		fadeIn();
	}

}
