// Engine stand-in (not the Unity engine): objects, components, Destroy and Instantiate, tags and
// messages, written from the game's scripts. There is no physics: CharacterController moves its
// transform and the floor is the plane y = 0.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name = "";
		internal bool myDestroyed;

		static bool Gone(Object o) { return ReferenceEquals(o, null) || o.myDestroyed; }
		public static bool operator ==(Object a, Object b) { return Gone(a) || Gone(b) ? Gone(a) && Gone(b) : ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !Gone(o); }
		public override bool Equals(object o) { return o is Object && this == (Object)o; }
		public override int GetHashCode() { return base.GetHashCode(); }

		// Takes effect at the end of the frame.
		public static void Destroy(Object o)
		{
			if (!Gone(o))
				Engine.myDestroys.Add(o);
		}

		public static void DontDestroyOnLoad(Object o) { Owner(o).myKeep = true; }

		public static Object Instantiate(Object original)
		{
			Transform t = Owner(original).transform;
			return Instantiate(original, t.position, t.rotation);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = Owner(original);
			GameObject copy = Engine.Copy(source, position, rotation);
			if (original is GameObject)
				return copy;
			return copy.myComponents[source.myComponents.IndexOf((Component)original)];
		}

		// The object itself, or the object a component is on.
		static GameObject Owner(Object o) { return o as GameObject ?? ((Component)o).gameObject; }
	}

	public sealed class GameObject : Object
	{
		internal List<Component> myComponents = new List<Component>();
		internal bool myKeep, myPrefab;
		public string tag = "Untagged";
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = (Transform)Attach(new Transform());
			Engine.myObjects.Add(this);
		}

		internal Component Attach(Component c)
		{
			c.myGameObject = this;
			myComponents.Add(c);
			return c;
		}

		public GameObject gameObject { get { return this; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		public T AddComponent<T>() where T : Component, new() { return (T)AddComponent(typeof(T)); }

		// As when a level is loaded, a script's public strings, arrays and styles are never null.
		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			if (c is MonoBehaviour)
				foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public))
					if (f.GetValue(c) == null && (f.FieldType == typeof(string) || f.FieldType.IsArray || f.FieldType == typeof(GUIStyle)))
						f.SetValue(c, f.FieldType == typeof(string) ? "" : f.FieldType.IsArray ? Array.CreateInstance(f.FieldType.GetElementType(), 0) : (object)new GUIStyle());
			// Unity calls Awake before AddComponent returns. Here Awake waits for the next frame
			// step, so fields set right after AddComponent are already in place when it runs.
			return Attach(c);
		}

		public Component GetComponent(Type type) { return myComponents.Find(c => !c.myDestroyed && type.IsInstanceOfType(c)); }
		public Component GetComponent(string type) { return myComponents.Find(c => !c.myDestroyed && c.GetType().Name == type); }
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		// Calls the method on every component that has it, enabled or not.
		public void SendMessage(string methodName, object value)
		{
			// When no component has the method, this stub does nothing. Unity's SendMessage by
			// default logs an error in that case.
			foreach (Component c in myComponents.ToArray())
				if (!c.myDestroyed)
					Engine.Call(c, methodName, value);
		}

		internal bool InScene { get { return !myDestroyed && !myPrefab; } }

		public static GameObject FindWithTag(string tag)
		{
			// A tag that is not defined gives null here, where Unity throws. There is no active
			// flag either, so any object that is neither destroyed nor a prefab can be found.
			return Engine.myObjects.Find(o => o.InScene && o.tag == tag);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.myObjects.FindAll(o => o.InScene && o.tag == tag).ToArray();
		}
	}

	public class Component : Object
	{
		internal GameObject myGameObject;
		internal bool myAwoken, myStarted;

		public GameObject gameObject { get { return myGameObject; } }
		public Transform transform { get { return myGameObject.transform; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public Component GetComponent(Type type) { return myGameObject.GetComponent(type); }
		public Component GetComponent(string type) { return myGameObject.GetComponent(type); }
		public T GetComponent<T>() where T : Component { return myGameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		bool myEnabled = true;
		public bool enabled { get { return myEnabled; } set { myEnabled = value; } }
	}

	public class MonoBehaviour : Behaviour { }

	public sealed class Transform : Component
	{
		Quaternion myRotation = Quaternion.identity;
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion rotation { get { return myRotation; } set { myRotation = value.Normalized(); } }
		/// <summary>
		/// With no parents, this is always localScale; Unity's lossyScale also takes in the scales
		/// of parents.
		/// </summary>
		public Vector3 lossyScale { get { return localScale; } }
		public Vector3 eulerAngles { get { return myRotation.eulerAngles; } }
		public Vector3 TransformDirection(Vector3 direction) { return myRotation * direction; }
		public void Rotate(float x, float y, float z) { rotation = myRotation * Quaternion.Euler(x, y, z); }
		public void LookAt(Transform target) { rotation = Quaternion.LookRotation(target.position - position); }
	}

	public enum CollisionFlags { None = 0, CollidedBelow = 4 }

	public class Collider : Component { }

	public class CharacterController : Collider
	{
		// Moves the transform by motion; the floor y = 0 stops it and reports CollidedBelow.
		public CollisionFlags Move(Vector3 motion)
		{
			Vector3 p = transform.position + motion;
			if (p.y < 0)
				p.y = 0;
			transform.position = p;
			return p.y <= 0 ? CollisionFlags.CollidedBelow : CollisionFlags.None;
		}

		// Speed in units per second along the floor; y is left to gravity.
		public bool SimpleMove(Vector3 speed)
		{
			return Move(new Vector3(speed.x, -9.81f * Time.deltaTime, speed.z) * Time.deltaTime) == CollisionFlags.CollidedBelow;
		}
	}

	public sealed class Collision
	{
		public GameObject gameObject;
		public Collision(GameObject other) { gameObject = other; }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
	}

	public sealed class Rigidbody : Component
	{
		public bool useGravity = true, isKinematic, freezeRotation;
		public Vector3 position { get { return transform.position; } set { transform.position = value; } }
		public Quaternion rotation { get { return transform.rotation; } set { transform.rotation = value; } }
		public void MovePosition(Vector3 p) { position = p; }
		public void MoveRotation(Quaternion r) { rotation = r; }
	}

	public class Renderer : Component
	{
		Material myMaterial;
		public bool enabled = true;
		public Material material { get { return myMaterial ?? (myMaterial = new Material("material")); } set { myMaterial = value; } }
	}

	public sealed class MeshRenderer : Renderer { }

	public sealed class Material : Object
	{
		internal Dictionary<string, Vector2> myOffsets = new Dictionary<string, Vector2>();
		internal Dictionary<string, Vector2> myScales = new Dictionary<string, Vector2>();
		public Texture mainTexture;
		public Material(string contents) { name = contents; }
		public Material(Material source) { name = source.name; mainTexture = source.mainTexture; myOffsets = new Dictionary<string, Vector2>(source.myOffsets); myScales = new Dictionary<string, Vector2>(source.myScales); }
		public Vector2 mainTextureScale { get { return GetTextureScale("_MainTex"); } set { SetTextureScale("_MainTex", value); } }
		public void SetTextureOffset(string propertyName, Vector2 offset) { myOffsets[propertyName] = offset; }
		public void SetTextureScale(string propertyName, Vector2 scale) { myScales[propertyName] = scale; }
		public Vector2 GetTextureOffset(string propertyName) { Vector2 v; return myOffsets.TryGetValue(propertyName, out v) ? v : new Vector2(0, 0); }
		public Vector2 GetTextureScale(string propertyName) { Vector2 v; return myScales.TryGetValue(propertyName, out v) ? v : new Vector2(1, 1); }
	}

	// Placeholder assets: a name and a size, nothing to show or play.
	public class Texture : Object
	{
		internal int myWidth, myHeight;
		public int width { get { return myWidth; } }
		public int height { get { return myHeight; } }
	}

	public sealed class Texture2D : Texture
	{
		public Texture2D(int width, int height) { myWidth = width; myHeight = height; }
	}

	public sealed class Font : Object
	{
		public Font(string name) { this.name = name; }
	}

	public sealed class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	public sealed class AudioSource : Behaviour
	{
		internal List<AudioClip> myPlayed = new List<AudioClip>();
		public AudioClip clip;
		public void Play() { myPlayed.Add(clip); }
		public void PlayOneShot(AudioClip clip) { myPlayed.Add(clip); }
		public void PlayOneShot(AudioClip clip, float volumeScale) { myPlayed.Add(clip); }
	}

	public sealed class Camera : Behaviour
	{
		public static Camera main
		{
			get
			{
				foreach (GameObject o in GameObject.FindGameObjectsWithTag("MainCamera"))
				{
					Camera c = o.GetComponent<Camera>();
					if (c != null && c.enabled)
						return c;
				}
				return null;
			}
		}
	}

	public sealed class Light : Behaviour { }

	public sealed class Skybox : Behaviour
	{
		public Material material;
	}

	public sealed class GUIText : Behaviour
	{
		public string text = "";
	}

	public static class RenderSettings
	{
		public static bool fog;
		public static float fogDensity;
		public static Color fogColor;
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public RequireComponent(Type type) { }
	}

	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	// The frame and the scene: what the host runs, in the engine's order.
	internal static class Engine
	{
		internal static List<GameObject> myObjects = new List<GameObject>();
		internal static List<Object> myDestroys = new List<Object>();
		internal static List<string> myErrors = new List<string>();
		static Dictionary<string, MethodInfo> myMethods = new Dictionary<string, MethodInfo>();

		internal static void Call(Component c, string methodName, object value = null)
		{
			string key = c.GetType().FullName + "." + methodName;
			MethodInfo m;
			if (!myMethods.TryGetValue(key, out m))
				myMethods[key] = m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null)
				return;
			try
			{
				m.Invoke(c, m.GetParameters().Length == 0 ? null : new object[] { value });
			}
			catch (TargetInvocationException e)
			{
				// As in the engine, a script's exception is logged and the frame goes on.
				myErrors.Add(c.GetType().Name + "." + methodName + ": " + e.InnerException);
			}
		}

		internal static void Frame(float step)
		{
			Time.deltaTime = step * Time.timeScale;
			Time.time += Time.deltaTime;
			Input.BeginFrame();
			GUI.BeginFrame();
			List<GameObject> scene = myObjects.FindAll(o => o.InScene);
			foreach (GameObject o in scene)
				foreach (Component c in o.myComponents.ToArray())
					Awake(c);
			// FixedUpdate runs once per frame whenever time runs. Unity runs it on its own fixed
			// step, which can mean zero or several calls in one frame.
			if (Time.timeScale != 0)
				Run(scene, "FixedUpdate");
			Run(scene, "Update");
			Run(scene, "LateUpdate");
			// OnGUI runs once per frame here. Unity calls it for layout, for repaint and for each
			// input event, often several times a frame.
			Run(scene, "OnGUI");
			foreach (Object o in myDestroys.ToArray())
				Remove(o);
			myDestroys.Clear();
			Application.EndFrame();
			Input.EndFrame();
		}

		internal static void Awake(Component c)
		{
			if (c.myAwoken)
				return;
			c.myAwoken = true;
			if (c is MonoBehaviour)
				Call(c, "Awake");
		}

		static void Run(List<GameObject> scene, string methodName)
		{
			foreach (GameObject o in scene)
				foreach (Component c in o.myComponents.ToArray())
				{
					MonoBehaviour b = c as MonoBehaviour;
					if (b == null || !b.enabled)
						continue;
					if (!b.myStarted)
					{
						b.myStarted = true;
						Call(b, "Start");
					}
					if (b.enabled)
						Call(b, methodName);
				}
		}

		internal static void Remove(Object o)
		{
			o.myDestroyed = true;
			GameObject go = o as GameObject;
			if (!ReferenceEquals(go, null))
			{
				foreach (Component c in go.myComponents)
					c.myDestroyed = true;
				myObjects.Remove(go);
			}
			else if (o is Component)
				((Component)o).myGameObject.myComponents.Remove((Component)o);
		}

		// Copies the object and its components: fields copied, arrays copied, references to the
		// source's own object and components pointed at the copy's. The copy's Awake runs here.
		internal static GameObject Copy(GameObject source, Vector3 position, Quaternion rotation)
		{
			// The copy keeps the source's name, while Unity's Instantiate adds "(Clone)" to it.
			GameObject copy = new GameObject(source.name);
			copy.tag = source.tag;
			copy.myComponents.Clear();
			foreach (Component c in source.myComponents)
				copy.Attach((Component)Activator.CreateInstance(c.GetType(), true));
			copy.transform = (Transform)copy.myComponents[0];
			// Private and non-public fields are copied as well. Unity's Instantiate carries over
			// only serialized fields and leaves the others at their initial values.
			for (int i = 0; i < source.myComponents.Count; i++)
				for (Type t = source.myComponents[i].GetType(); t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						f.SetValue(copy.myComponents[i], Map(f.GetValue(source.myComponents[i]), source, copy));
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Component c in copy.myComponents.ToArray())
				Awake(c);
			return copy;
		}

		static object Map(object value, GameObject source, GameObject copy)
		{
			if (ReferenceEquals(value, source))
				return copy;
			Component c = value as Component;
			if (!ReferenceEquals(c, null) && ReferenceEquals(c.myGameObject, source))
				return copy.myComponents[source.myComponents.IndexOf(c)];
			if (value is List<AudioClip>)
				return new List<AudioClip>();
			Material m = value as Material;
			if (!ReferenceEquals(m, null))
				return new Material(m);
			Array a = value as Array;
			if (a != null)
			{
				Array b = (Array)a.Clone();
				for (int i = 0; i < b.Length; i++)
					b.SetValue(Map(b.GetValue(i), source, copy), i);
				return b;
			}
			return value;
		}
	}
}
