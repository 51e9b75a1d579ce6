using System;
using System.Reflection;
using StandIn;
using UnityEngine;
using Xunit;
using static Level;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test builds the small scene its job needs, the way a level would, and fails on any error
// a script logged.
public abstract class Game : IDisposable
{
	protected static readonly Texture2D Choice1 = Tex("Choice1"), Choice2 = Tex("Choice2");

	protected Game() { Host.Reset(); }

	public void Dispose() { Assert.True(Host.Errors.Count == 0, string.Join("\n", Host.Errors)); }

	protected static T Get<T>(GameObject o) where T : Component { return o.GetComponent<T>(); }

	protected static int Count(string tag) { return GameObject.FindGameObjectsWithTag(tag).Length; }

	// The player's collider, which the host hands to the physics messages.
	protected static Collider Body(GameObject o) { return o.GetComponent<Collider>() ?? o.AddComponent<CharacterController>(); }

	protected static void Touch(GameObject trigger, GameObject other, string message = "OnTriggerEnter") { trigger.SendMessage(message, Body(other)); }

	// A conversation partner at distance z from the origin, with the fields its kind has.
	protected static T Speaker<T>(float z = 5, int tree = 1) where T : MonoBehaviour, new()
	{
		GameObject o = Host.Make(typeof(T).Name, "Untagged", 0, 0, z);
		o.AddComponent<CustomMouse>().cursorImage = Tex("Cursor");
		T t = o.AddComponent<T>();
		Set(t, "myDialogChoice1", Choice1);
		Set(t, "myDialogChoice2", Choice2);
		Set(t, "myDialogTreeSwitch", tree);
		Set(t, "myText", "Question");
		Set(t, "myResponse1", "Answer1");
		Set(t, "myResponse2", "Answer2");
		Set(t, "myNewStatus", Prefab("NewStatus"));
		return t;
	}

	protected static void Set(object o, string field, object value)
	{
		FieldInfo f = o.GetType().GetField(field);
		if (f != null)
			f.SetValue(o, value);
	}

	protected static string Text(GameObject player) { return Get<GUIScriptBase>(player).myText; }
}
