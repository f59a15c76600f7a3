// The start: does the Unity player's part (assets, scenes, taps, frames) from commands, one an argument.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using AppAdvisory.Ads;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
	static readonly Assembly[] assemblies = { typeof(Engine).Assembly, typeof(TheManager).Assembly };
	static Dictionary<FieldInfo, object> statics;
	const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

	public static void Main(string[] args) { Run(args); }

	public static void Run(params string[] commands)
	{
		Start();
		foreach (string command in commands) Do(command);
	}

	// A fresh start: an empty save on an Android device, the first scene, then MainGarage.
	public static void Start()
	{
		if (statics == null)
			statics = assemblies.SelectMany(a => a.GetTypes()).Where(t => !t.ContainsGenericParameters)
				.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				.Where(f => !f.IsLiteral).ToDictionary(f => f, f => f.GetValue(null));
		foreach (var s in statics)
		{
			MethodInfo clear = s.Value == null || s.Value is string ? null : s.Value.GetType().GetMethod("Clear", Type.EmptyTypes);
			if (clear != null) clear.Invoke(s.Value, null);
			else if (!s.Key.IsInitOnly) s.Key.SetValue(null, s.Value);
		}
		Engine.buildScene = Scenes.Build;
		Scenes.Assets();
		Scenes.Build("Market");
		SceneManager.LoadScene("MainGarage");
		Engine.Frame();
		Engine.Frame();
	}

	public static void Do(string command)
	{
		string[] w = command.Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
		try
		{
			switch (w[0])
			{
				case "scene": Open(w[1]); break;
				case "wait": for (int i = Math.Max(1, (int)Math.Round(float.Parse(w[1], CultureInfo.InvariantCulture) * 30)); i > 0; i--) Engine.Frame(); break;
				case "click": Tap(w[1], "OnClick"); break;
				case "press": Tap(w[1], "OnPress", true); break;
				case "release": Tap(w[1], "OnPress", false); break;
				case "touch": UICamera.lastWorldPosition = new Vector3(Number(w[1]), Number(w[2]), 0); break;
				case "call": Call(w[1], w.Length > 2 ? w[2] : null); break;
				case "set": Set(w[1], w[2]); break;
				case "pref":
					if (w.Length > 2)
					{
						int n;
						if (int.TryParse(w[2], out n)) PlayerPrefs.SetInt(w[1], n);
						else PlayerPrefs.SetString(w[1], w[2].Trim('"'));
					}
					Console.WriteLine(w[1] + " = " + (PlayerPrefs.GetString(w[1], null) ?? PlayerPrefs.GetInt(w[1]).ToString()));
					break;
				case "print": Console.WriteLine(w[1] + " = " + Text(Resolve(w[1].Split('.'), 0))); break;
				default: throw new ArgumentException("unknown command: " + w[0]);
			}
		}
		catch (Exception e)
		{
			Console.WriteLine("error: " + command + ": " + (e is TargetInvocationException ? e.InnerException : e).Message);
		}
	}

	static void Open(string name)
	{
		SceneOpenerButton opener = Engine.objects.SelectMany(g => g.GetComponents<SceneOpenerButton>()).FirstOrDefault(b => b.sceneName == name);
		if (opener == null) throw new ArgumentException("no button opens " + name + " here");
		opener.SendMessage("OnClick");
		for (int i = 0; i < 300 && (Engine.sceneName != name || i < 3); i++) Engine.Frame();
		Engine.Frame();
	}

	static void Tap(string name, string message, object value = null)
	{
		GameObject g = Find(name);
		if (g == null) throw new ArgumentException("no object named " + name);
		if (!g.activeInHierarchy) throw new ArgumentException(name + " is not shown");
		g.SendMessage(message, value, SendMessageOptions.DontRequireReceiver);
	}

	static GameObject Find(string name)
	{
		return Engine.objects.Where(g => g.name == name).OrderBy(g => g.activeInHierarchy ? 0 : 1).FirstOrDefault();
	}

	static void Call(string target, string arg)
	{
		int dot = target.LastIndexOf('.');
		string name = target.Substring(dot + 1);
		foreach (object owner in Owners(target.Substring(0, dot)))
		{
			MethodInfo m = (owner as Type ?? owner.GetType()).GetMethods(All).FirstOrDefault(x => x.Name == name);
			if (m == null) continue;
			object[] args = m.GetParameters().Select(p => Convert(arg, p.ParameterType)).ToArray();
			if (owner is MonoBehaviour) Engine.Call((MonoBehaviour)owner, name, args);
			else m.Invoke(owner is Type ? null : owner, args);
			return;
		}
		throw new ArgumentException("no method " + target);
	}

	static void Set(string path, string value)
	{
		string[] parts = path.Split('.');
		object owner = Resolve(parts, 1);
		string name = parts[parts.Length - 1];
		foreach (object o in owner is GameObject ? ((GameObject)owner).GetComponents<Component>().Cast<object>() : new[] { owner })
		{
			Type t = o as Type ?? o.GetType();
			object instance = o is Type ? null : o;
			FieldInfo f = t.GetField(name, All);
			PropertyInfo p = t.GetProperty(name, All);
			if (f != null) f.SetValue(instance, Convert(value, f.FieldType));
			else if (p != null) p.SetValue(instance, Convert(value, p.PropertyType));
			else continue;
			Console.WriteLine(path + " = " + Text(f != null ? f.GetValue(instance) : p.GetValue(instance)));
			return;
		}
		throw new ArgumentException("no member " + path);
	}

	// OBJ is an object's name, else a type's name whose members are static; then members, one a dot.
	static object Resolve(string[] parts, int leave)
	{
		object current = Owners(parts[0]).First();
		for (int i = 1; i < parts.Length - leave; i++)
		{
			object next = null;
			bool found = false;
			foreach (object o in current is GameObject ? new object[] { current }.Concat(((GameObject)current).GetComponents<Component>()) : new[] { current })
			{
				Type t = o as Type ?? o.GetType();
				object instance = o is Type ? null : o;
				FieldInfo f = t.GetField(parts[i], All);
				PropertyInfo p = f == null ? t.GetProperty(parts[i], All) : null;
				if (f == null && p == null) continue;
				next = f != null ? f.GetValue(instance) : p.GetValue(instance);
				found = true;
				break;
			}
			if (!found) throw new ArgumentException("no member " + parts[i] + " in " + string.Join(".", parts.Take(i)));
			current = next;
		}
		return current;
	}

	static IEnumerable<object> Owners(string name)
	{
		GameObject g = Find(name);
		if (g != null) return g.GetComponents<Component>().Cast<object>().Prepend(g);
		Type t = assemblies.SelectMany(a => a.GetTypes()).FirstOrDefault(x => x.Name == name);
		if (t == null) throw new ArgumentException("no object or type named " + name);
		return new object[] { t };
	}

	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	static object Convert(string value, Type type)
	{
		if (value == null) return null;
		if (type == typeof(GameObject)) return Find(value);
		if (typeof(Component).IsAssignableFrom(type)) return Find(value).GetComponents<Component>().FirstOrDefault(type.IsInstanceOfType);
		if (type.IsEnum) return Enum.Parse(type, value);
		if (type == typeof(Color) || type == typeof(Vector3) || type == typeof(Vector2))
			return Activator.CreateInstance(type, value.Split(',').Select(Number).Concat(type == typeof(Color) ? new[] { 1f } : new float[0]).Take(type == typeof(Vector2) ? 2 : type == typeof(Vector3) ? 3 : 4).Cast<object>().ToArray());
		return System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
	}

	static string Text(object value)
	{
		if (value is UILabel) return ((UILabel)value).text;
		if (value is float) return ((float)value).ToString(CultureInfo.InvariantCulture);
		return value == null ? "null" : value.ToString();
	}
}
