// Stand-in for the two Boo and UnityScript runtime calls that the converted scripts make (not the
// real runtimes): setting a property by name, and the length of an array.
using System;
using System.Reflection;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static object SetProperty(object target, string name, object value)
		{
			PropertyInfo p = target.GetType().GetProperty(name);
			if (p != null)
				p.SetValue(target, value);
			else
				target.GetType().GetField(name).SetValue(target, value);
			return value;
		}
	}
}

namespace UnityScript.Lang
{
	public static class Extensions
	{
		public static int get_length(Array a) { return a.Length; }
	}
}
