// Engine stand-in (not the Unity engine): time, input, screen, levels, saved preferences,
// resources and the immediate-mode GUI, written from the game's scripts. The GUI draws nothing: it
// records what was drawn so that the host can read the screen.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Screen
	{
		public static int width { get; internal set; }
		public static int height { get; internal set; }
		public static bool showCursor = true;
		public static bool lockCursor;
	}

	public static class Application
	{
		internal static string myPendingLevel;
		internal static bool myQuit;
		public static string loadedLevelName { get; internal set; }
		public static void LoadLevel(string name) { myPendingLevel = name; }
		public static void Quit() { myQuit = true; }

		// At the end of the frame every object not kept by DontDestroyOnLoad goes.
		internal static void EndFrame()
		{
			if (myPendingLevel == null)
				return;
			string level = myPendingLevel;
			myPendingLevel = null;
			foreach (GameObject o in Engine.myObjects.FindAll(o => !o.myKeep && !o.myPrefab))
				Engine.Remove(o);
			loadedLevelName = level;
			System.Action build;
			if (StandIn.Host.Scenes.TryGetValue(level, out build))
				build();
		}
	}

	public static class PlayerPrefs
	{
		internal static Dictionary<string, object> myPrefs = new Dictionary<string, object>();
		public static void SetInt(string key, int value) { myPrefs[key] = value; }
		public static void SetString(string key, string value) { myPrefs[key] = value; }
		public static int GetInt(string key) { object v; return myPrefs.TryGetValue(key, out v) && v is int ? (int)v : 0; }
		public static string GetString(string key) { object v; return myPrefs.TryGetValue(key, out v) && v is string ? (string)v : ""; }
	}

	public static class Resources
	{
		internal static Dictionary<string, Object> myAssets = new Dictionary<string, Object>();

		// Every resource the scripts load is a sound; missing sound is a blank placeholder.
		public static Object Load(string path)
		{
			Object asset;
			// Unity's Resources.Load gives null for a path with no asset; here such a path gets a
			// new AudioClip, kept for later calls.
			if (!myAssets.TryGetValue(path, out asset))
				myAssets[path] = asset = new AudioClip(path);
			return asset;
		}
	}

	public static class Input
	{
		internal static Dictionary<string, float> myAxes = new Dictionary<string, float>();
		internal static HashSet<string> myHeld = new HashSet<string>(), myDown = new HashSet<string>(), myNewPresses = new HashSet<string>();
		internal static string myTyped = "", myTyping = "";
		internal static bool myMouseHeld, myMouseDown, myMouseUp, myMouseNewPress, myMouseNewRelease;
		internal static Vector2 myPressPoint;

		public static Vector3 mousePosition { get; internal set; }
		public static string inputString { get { return myTyped; } }
		public static bool anyKey { get { return myHeld.Count > 0 || myMouseHeld; } }
		public static bool anyKeyDown { get { return myDown.Count > 0 || myMouseDown; } }
		public static float GetAxis(string axisName) { float v; return myAxes.TryGetValue(axisName, out v) ? v : 0; }
		public static bool GetButton(string buttonName) { return myHeld.Contains(buttonName); }
		public static bool GetButtonDown(string buttonName) { return myDown.Contains(buttonName); }
		/// <summary>
		/// Only button 0 is ever reported; any other button gives false, whereas Unity also reads
		/// the right and middle buttons.
		/// </summary>
		public static bool GetMouseButton(int button) { return button == 0 && myMouseHeld; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && myMouseDown; }

		internal static Vector2 GuiMouse { get { return new Vector2(mousePosition.x, Screen.height - mousePosition.y); } }

		// What the host pressed or typed since the last frame happens in this one.
		internal static void BeginFrame()
		{
			myDown = myNewPresses;
			myNewPresses = new HashSet<string>();
			myTyped = myTyping;
			myTyping = "";
			myMouseDown = myMouseNewPress;
			myMouseUp = myMouseNewRelease;
			myMouseNewPress = myMouseNewRelease = false;
			if (myMouseDown)
				myPressPoint = GuiMouse;
		}

		internal static void EndFrame()
		{
			myDown = new HashSet<string>();
			myTyped = "";
			myMouseDown = myMouseUp = false;
		}
	}

	public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

	public enum TextAnchor { MiddleCenter }

	public sealed class GUIStyleState
	{
		public Color textColor;
	}

	public sealed class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
		public Font font;
		public bool wordWrap;
		public TextAnchor alignment;
		public static GUIStyle none { get { return new GUIStyle(); } }
	}

	public sealed class GUISkin
	{
		public GUIStyle button = new GUIStyle();
	}

	public sealed class GUIContent
	{
		public static GUIContent none { get { return new GUIContent(); } }
	}

	public static class GUI
	{
		// What one call drew: a label's text or a texture, where, and at which depth.
		public sealed class Drawn
		{
			public string kind, text;
			public Texture texture;
			public Rect rect;
			public int depth;
		}

		internal static List<Drawn> myDrawn = new List<Drawn>();
		static Stack<Vector2> myGroups = new Stack<Vector2>();
		static bool myClickTaken;

		public static GUISkin skin = new GUISkin();
		public static int depth;
		public static Color color = Color.white;

		internal static void BeginFrame()
		{
			myDrawn = new List<Drawn>();
			myGroups.Clear();
			myClickTaken = false;
		}

		static Rect Place(Rect r)
		{
			Vector2 o = myGroups.Count > 0 ? myGroups.Peek() : new Vector2(0, 0);
			return new Rect(r.x + o.x, r.y + o.y, r.width, r.height);
		}

		static Rect Record(string kind, Rect position, string text, Texture image)
		{
			Rect r = Place(position);
			myDrawn.Add(new Drawn { kind = kind, text = text, texture = image, rect = r, depth = depth });
			return r;
		}

		public static void BeginGroup(Rect position) { Rect r = Place(position); myGroups.Push(new Vector2(r.x, r.y)); }
		public static void EndGroup() { myGroups.Pop(); }
		public static void DrawTexture(Rect position, Texture image) { Record("Texture", position, null, image); }
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) { DrawTexture(position, image); }
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect) { DrawTexture(position, image); }
		public static void Label(Rect position, string text, GUIStyle style) { Record("Label", position, text, null); }
		public static void Label(Rect position, Texture image) { Record("Label", position, null, image); }
		public static bool Button(Rect position, Texture image) { return Click(Record("Button", position, null, image)); }
		public static bool Button(Rect position, Texture image, GUIStyle style) { return Button(position, image); }
		public static bool Button(Rect position, GUIContent content, GUIStyle style) { return Click(Record("Button", position, null, null)); }

		// A button fires in the frame the mouse is let go over it, having been pressed over it;
		// only the first button under the point takes the click.
		static bool Click(Rect r)
		{
			if (myClickTaken || !Input.myMouseUp || !r.Contains(Input.GuiMouse) || !r.Contains(Input.myPressPoint))
				return false;
			myClickTaken = true;
			return true;
		}
	}
}
