// The host's part of the engine stand-in (not the Unity engine): what the engine's player would
// do around the scripts. The example and the tests call it to reset the scene, build objects, step
// frames, press buttons, move and click the mouse, and read what the GUI drew and what played.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace StandIn
{
	public static class Host
	{
		// Builders for named levels: scenes are not written, so the host builds them on LoadLevel.
		public static Dictionary<string, Action> Scenes = new Dictionary<string, Action>();

		public static List<string> Errors { get { return Engine.myErrors; } }
		public static List<GUI.Drawn> Drawn { get { return GUI.myDrawn; } }
		public static bool QuitRequested { get { return Application.myQuit; } }

		public static void Reset(int width = 800, int height = 600, int seed = 1)
		{
			foreach (GameObject o in Engine.myObjects.ToArray())
				Engine.Remove(o);
			Engine.myDestroys.Clear();
			Engine.myErrors.Clear();
			Scenes.Clear();
			Time.timeScale = 1;
			Time.time = Time.deltaTime = 0;
			Screen.width = width;
			Screen.height = height;
			Screen.showCursor = true;
			Screen.lockCursor = false;
			Application.myPendingLevel = null;
			Application.myQuit = false;
			Application.loadedLevelName = "";
			PlayerPrefs.myPrefs.Clear();
			Resources.myAssets.Clear();
			RenderSettings.fog = false;
			RenderSettings.fogDensity = 0;
			RenderSettings.fogColor = Color.white;
			Input.myAxes.Clear();
			Input.myHeld.Clear();
			Input.myNewPresses.Clear();
			Input.myTyping = "";
			Input.myMouseHeld = Input.myMouseNewPress = Input.myMouseNewRelease = false;
			Input.mousePosition = Vector3.zero;
			Input.EndFrame();
			GUI.BeginFrame();
			GUI.depth = 0;
			GUI.color = Color.white;
			UnityEngine.Random.seed = seed;
		}

		public static void Step(int frames = 1, float step = 0.02f)
		{
			for (int i = 0; i < frames; i++)
				Engine.Frame(step);
		}

		public static GameObject Make(string name, string tag = "Untagged", float x = 0, float y = 0, float z = 0)
		{
			GameObject o = new GameObject(name);
			o.tag = tag;
			o.transform.position = new Vector3(x, y, z);
			return o;
		}

		// Keeps the object out of the scene: no messages, not found by tag, copied by Instantiate.
		public static GameObject Prefab(GameObject o)
		{
			o.myPrefab = true;
			return o;
		}

		public static void Hold(string button) { Input.myHeld.Add(button); Input.myNewPresses.Add(button); }
		public static void Release(string button) { Input.myHeld.Remove(button); }
		public static void Axis(string axis, float value) { Input.myAxes[axis] = value; }
		public static void Type(string characters) { Input.myTyping += characters; }

		// Hold for one frame, then let go.
		public static void Press(string button)
		{
			Hold(button);
			Step();
			Release(button);
		}

		// In GUI coordinates: y grows downward from the top of the screen.
		public static void MoveMouse(float x, float y) { Input.mousePosition = new Vector3(x, Screen.height - y, 0); }
		public static void MouseDown() { Input.myMouseHeld = true; Input.myMouseNewPress = true; }
		public static void MouseUp() { Input.myMouseHeld = false; Input.myMouseNewRelease = true; }

		// A press in one frame and a release in the next.
		public static void Click(float x, float y)
		{
			MoveMouse(x, y);
			MouseDown();
			Step();
			MouseUp();
			Step();
		}

		// Clicks the middle of the button last drawn with this texture.
		public static void ClickButton(Texture image)
		{
			GUI.Drawn b = Drawn.FindLast(d => d.kind == "Button" && ReferenceEquals(d.texture, image));
			if (b == null)
				throw new InvalidOperationException("no button drawn with " + (image == null ? "null" : image.name));
			Click(b.rect.x + b.rect.width / 2, b.rect.y + b.rect.height / 2);
		}

		public static List<string> Labels() { return Drawn.FindAll(d => d.kind == "Label" && d.text != null).ConvertAll(d => d.text); }
		public static List<AudioClip> Played(AudioSource source) { return source.myPlayed; }
	}
}
