// Stand-in for the Unity engine (UnityEngine): one scene of objects, the player loop, maths, saves and assets; nothing is drawn or heard.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName;
		public virtual string name { get { return objectName; } set { objectName = value; } }

		static bool Dead(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
		public static bool operator ==(Object a, Object b) { return Dead(a) ? Dead(b) : !Dead(b) && ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !Dead(o); }
		public override bool Equals(object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name + " (" + GetType().Name + ")"; }

		public static T Instantiate<T>(T original) where T : Object { return Clone(original, null, false, Vector3.zero, Quaternion.identity); }
		public static T Instantiate<T>(T original, Transform parent) where T : Object { return Clone(original, parent, false, Vector3.zero, Quaternion.identity); }
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return Clone(original, null, true, position, rotation); }
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object { return Clone(original, parent, true, position, rotation); }

		static T Clone<T>(T original, Transform parent, bool place, Vector3 position, Quaternion rotation) where T : Object
		{
			GameObject source = original as GameObject ?? ((Component)(object)original).gameObject;
			var map = new Dictionary<Object, Object>();
			GameObject copy = Copy(source, map);
			copy.name = source.name + "(Clone)";
			foreach (var pair in map.ToList())
				if (pair.Key is Component && !(pair.Key is Transform))
					CopyFields((Component)pair.Key, (Component)pair.Value, map);
			if (parent != null) { copy.transform.parentTransform = parent; parent.children.Add(copy.transform); }
			if (place) { copy.transform.position = position; copy.transform.rotation = rotation; }
			Engine.Awaken(copy);
			return (T)map[original];
		}

		static GameObject Copy(GameObject s, Dictionary<Object, Object> map)
		{
			var c = new GameObject(s.name) { tag = s.tag, layer = s.layer, active = s.active };
			map[s] = c;
			map[s.transform] = c.transform;
			c.transform.localPosition = s.transform.localPosition;
			c.transform.localRotation = s.transform.localRotation;
			c.transform.localScale = s.transform.localScale;
			foreach (Component k in s.components.Where(k => !(k is Transform)))
				map[k] = c.Attach((Component)Activator.CreateInstance(k.GetType()));
			foreach (Transform child in s.transform.children)
			{
				GameObject g = Copy(child.gameObject, map);
				g.transform.parentTransform = c.transform;
				c.transform.children.Add(g.transform);
			}
			return c;
		}

		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			if (from is Behaviour) ((Behaviour)to).behaviourEnabled = ((Behaviour)from).behaviourEnabled;
			for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
					f.SetValue(to, Remap(f.GetValue(from), map));
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			Object o = value as Object;
			if (!ReferenceEquals(o, null) && map.ContainsKey(o))
				return map[o];
			Array array = value as Array;
			if (array == null || !typeof(Object).IsAssignableFrom(array.GetType().GetElementType()))
				return value;
			Array copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
			for (int i = 0; i < array.Length; i++)
				copy.SetValue(Remap(array.GetValue(i), map), i);
			return copy;
		}

		public static void Destroy(Object obj, float t = 0f) { Engine.destroys.Add(new KeyValuePair<Object, float>(obj, t)); }

		public static void DontDestroyOnLoad(Object target)
		{
			Transform t = target is GameObject ? ((GameObject)target).transform : ((Component)target).transform;
			while (t.parent != null) t = t.parent;
			t.gameObject.keep = true;
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			return Engine.objects.Where(g => g.activeInHierarchy && !g.destroyed).SelectMany(g => g.components.OfType<T>()).FirstOrDefault();
		}
	}

	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool active = true, inScene = true, keep;
		public string tag = "Untagged";
		public int layer;
		public Transform transform { get; private set; }

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			this.name = name;
			transform = (Transform)Attach(new Transform());
			Engine.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			if (active == value) return;
			active = value;
			if (value) Engine.Awaken(this);
		}

		internal Component Attach(Component c) { c.gameObject = this; components.Add(c); return c; }

		internal IEnumerable<GameObject> Tree(bool activeOnly)
		{
			yield return this;
			foreach (Transform child in transform.children.ToList())
				if (!activeOnly || child.gameObject.active)
					foreach (GameObject g in child.gameObject.Tree(activeOnly))
						yield return g;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			Component c = Attach((Component)Activator.CreateInstance(type));
			if (inScene && activeInHierarchy && c is MonoBehaviour) Engine.Wake((MonoBehaviour)c);
			return c;
		}

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
		public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }
		public T GetComponentInChildren<T>() { return GetComponentsInChildren<T>().FirstOrDefault(); }
		public T[] GetComponentsInChildren<T>() { return Tree(true).SelectMany(g => g.components.OfType<T>()).ToArray(); }

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.objects.Where(g => g.inScene && g.activeInHierarchy && g.tag == tag).ToArray();
		}

		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			Send(new[] { this }, methodName, value, options);
		}

		public void BroadcastMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			Send(Tree(true), methodName, value, options);
		}

		static void Send(IEnumerable<GameObject> targets, string methodName, object value, SendMessageOptions options)
		{
			bool received = false;
			object[] args = value == null ? new object[0] : new[] { value };
			foreach (MonoBehaviour mb in targets.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList())
				received |= Engine.Call(mb, methodName, args);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.Log("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
		public T[] GetComponentsInChildren<T>() { return gameObject.GetComponentsInChildren<T>(); }
		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) { gameObject.SendMessage(methodName, value, options); }
		public void BroadcastMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) { gameObject.BroadcastMessage(methodName, value, options); }
	}

	public class Behaviour : Component
	{
		internal bool behaviourEnabled = true;
		public bool enabled
		{
			get { return behaviourEnabled; }
			set
			{
				if (behaviourEnabled == value) return;
				behaviourEnabled = value;
				MonoBehaviour mb = this as MonoBehaviour;
				if (value && mb != null && mb.awoken && gameObject.activeInHierarchy) Engine.Call(mb, "OnEnable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var c = new Coroutine { owner = this, routine = routine };
			if (c.Step()) Engine.coroutines.Add(c);
			return c;
		}
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal float wait;

		internal bool Step()
		{
			try
			{
				if (!routine.MoveNext()) return false;
			}
			catch (Exception e)
			{
				Debug.Log(e);
				return false;
			}
			WaitForSeconds w = routine.Current as WaitForSeconds;
			wait = w == null ? 0f : w.seconds;
			return true;
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Transform : Component
	{
		internal Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
		}

		public Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}

		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }
		public void LookAt(Vector3 worldPosition) { rotation = Quaternion.LookRotation(worldPosition - position); }
	}

	// The player loop, for the host: frames, scene loads and the scene's objects.
	public static class Engine
	{
		public static List<GameObject> objects = new List<GameObject>();
		public static string sceneName = "";
		public static Action<string> buildScene;
		internal static string pendingScene;
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		internal static List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		public static void Frame()
		{
			Time.deltaTime = Time.timeScale / 30f;
			foreach (MonoBehaviour mb in Running(false))
				if (!mb.started) { mb.started = true; Call(mb, "Start"); }
			foreach (string message in new[] { "FixedUpdate", "Update" })
				foreach (MonoBehaviour mb in Running(true)) Call(mb, message);
			foreach (Coroutine c in coroutines.ToList())
			{
				if (!c.owner || !c.owner.gameObject.activeInHierarchy) { coroutines.Remove(c); continue; }
				c.wait -= Time.deltaTime;
				if (c.wait <= 0.0001f && !c.Step()) coroutines.Remove(c);
			}
			foreach (MonoBehaviour mb in Running(true)) Call(mb, "LateUpdate");
			var due = destroys.Select(d => new KeyValuePair<Object, float>(d.Key, d.Value - Time.deltaTime)).ToList();
			destroys.Clear();
			destroys.AddRange(due.Where(d => d.Value > 0f));
			foreach (var d in due.Where(d => d.Value <= 0f)) DestroyNow(d.Key);
			if (pendingScene != null) LoadNow();
		}

		static List<MonoBehaviour> Running(bool started)
		{
			return objects.Where(g => g.inScene && !g.destroyed && g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>())
				.Where(mb => mb.awoken && mb.enabled && !mb.destroyed && (mb.started || !started)).ToList();
		}

		// A scene's objects become active together, then wake, as when Unity loads a scene.
		public static void Activate(List<GameObject> roots)
		{
			roots.ForEach(g => g.active = true);
			roots.ForEach(Awaken);
		}

		internal static void Awaken(GameObject root)
		{
			if (!root.inScene || !root.activeInHierarchy) return;
			foreach (GameObject g in root.Tree(true).ToList())
				foreach (MonoBehaviour mb in g.components.OfType<MonoBehaviour>().ToList())
					if (!mb.awoken) Wake(mb);
		}

		internal static void Wake(MonoBehaviour mb)
		{
			mb.awoken = true;
			Call(mb, "Awake");
			if (mb.enabled) Call(mb, "OnEnable");
		}

		// A message by name, private methods too, as Unity sends it.
		public static bool Call(MonoBehaviour target, string name, params object[] args)
		{
			MethodInfo m = Method(target.GetType(), name, args.Length);
			if (m == null) return false;
			try
			{
				m.Invoke(target, m.GetParameters().Length == 0 ? null : args);
			}
			catch (TargetInvocationException e)
			{
				Debug.Log(e.InnerException);
			}
			return true;
		}

		static MethodInfo Method(Type type, string name, int argc)
		{
			string key = type.FullName + "." + name + argc;
			if (methods.ContainsKey(key)) return methods[key];
			var found = new List<MethodInfo>();
			for (Type t = type; t != null; t = t.BaseType)
				found.AddRange(t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Where(m => m.Name == name));
			return methods[key] = found.FirstOrDefault(m => m.GetParameters().Length == argc) ?? found.FirstOrDefault(m => m.GetParameters().Length == 0);
		}

		static void DestroyNow(Object obj)
		{
			GameObject go = obj as GameObject;
			if (go == null)
			{
				if (obj is Component && obj) ((Component)obj).gameObject.components.Remove((Component)obj);
				obj.destroyed = true;
				return;
			}
			if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
			foreach (GameObject g in go.Tree(false).ToList())
			{
				g.destroyed = true;
				g.components.ForEach(c => c.destroyed = true);
				objects.Remove(g);
			}
		}

		static void LoadNow()
		{
			string name = pendingScene;
			pendingScene = null;
			foreach (GameObject g in objects.Where(g => g.transform.parent == null && !g.keep).ToList())
				DestroyNow(g);
			sceneName = name;
			buildScene(name);
		}

		internal static void MakeAsset(GameObject root)
		{
			foreach (GameObject g in root.Tree(false))
			{
				g.inScene = false;
				objects.Remove(g);
			}
		}
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public enum RuntimePlatform { OSXPlayer, WindowsPlayer, IPhonePlayer, Android }

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.Android;
		public static bool hasQuit;
		public static void Quit() { hasQuit = true; Debug.Log("Application.Quit"); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1f;
	}

	public static class Random
	{
		static System.Random random = new System.Random();
		public static int Range(int min, int max) { return random.Next(min, max); }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, object> saved = new Dictionary<string, object>();
		public static int GetInt(string key, int defaultValue = 0) { return saved.ContainsKey(key) && saved[key] is int ? (int)saved[key] : defaultValue; }
		public static void SetInt(string key, int value) { saved[key] = value; }
		public static string GetString(string key, string defaultValue = "") { return saved.ContainsKey(key) && saved[key] is string ? (string)saved[key] : defaultValue; }
		public static void SetString(string key, string value) { saved[key] = value; }
	}

	public static class Resources
	{
		static Dictionary<string, Object> assets = new Dictionary<string, Object>();

		public static void Register(string path, Object asset)
		{
			assets[path] = asset;
			if (asset is GameObject)
			{
				Engine.MakeAsset((GameObject)asset);
				((GameObject)asset).active = true;
			}
		}

		public static T Load<T>(string path) where T : Object
		{
			if (assets.ContainsKey(path) && assets[path] is T) return (T)assets[path];
			T blank = (T)Activator.CreateInstance(typeof(T));
			blank.name = path.Substring(path.LastIndexOf('/') + 1);
			Register(path, blank);
			return blank;
		}

		public static void UnloadUnusedAssets() { }
	}

	public static class Mathf
	{
		public static float Floor(float f) { return (float)Math.Floor(f); }
		public static int RoundToInt(float f) { return (int)Math.Round(f, MidpointRounding.ToEven); }
		public static float Clamp01(float value) { return value < 0f ? 0f : value > 1f ? 1f : value; }
		public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp01(t); }
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 one { get { return new Vector3(1, 1, 1); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) { return a + (b - a) * Mathf.Clamp01(t); }
		public static Vector3 Cross(Vector3 a, Vector3 b) { return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x); }
		public override string ToString() { return string.Format("({0:F2}, {1:F2}, {2:F2})", x, y, z); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		static Quaternion Axis(float degrees, float ax, float ay, float az)
		{
			double h = degrees * Math.PI / 360.0;
			float s = (float)Math.Sin(h);
			return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(h));
		}

		// Unity's order: z, then x, then y.
		public static Quaternion Euler(float x, float y, float z) { return Axis(y, 0, 1, 0) * Axis(x, 1, 0, 0) * Axis(z, 0, 0, 1); }
		public static Quaternion Euler(Vector3 euler) { return Euler(euler.x, euler.y, euler.z); }

		public Vector3 eulerAngles
		{
			get
			{
				double sx = Math.Max(-1.0, Math.Min(1.0, 2.0 * (w * x - y * z)));
				return new Vector3(Degrees(Math.Asin(sx)), Degrees(Math.Atan2(2.0 * (w * y + x * z), 1.0 - 2.0 * (x * x + y * y))),
					Degrees(Math.Atan2(2.0 * (w * z + x * y), 1.0 - 2.0 * (x * x + z * z))));
			}
		}

		static float Degrees(double radians)
		{
			double d = radians * 180.0 / Math.PI % 360.0;
			return (float)(d < 0 ? d + 360.0 : d);
		}

		public static Quaternion Inverse(Quaternion q) { return new Quaternion(-q.x, -q.y, -q.z, q.w); }

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y, a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			var u = new Vector3(q.x, q.y, q.z);
			Vector3 t = Vector3.Cross(u, v) * 2f;
			return v + t * q.w + Vector3.Cross(u, t);
		}

		public static Quaternion LookRotation(Vector3 forward)
		{
			if (forward.magnitude < 1e-6f) return identity;
			Vector3 f = forward / forward.magnitude;
			Vector3 r = Vector3.Cross(Vector3.up, f);
			if (r.magnitude < 1e-6f) return Axis(f.y > 0 ? -90f : 90f, 1, 0, 0);
			r = r / r.magnitude;
			Vector3 u = Vector3.Cross(f, r);
			float trace = r.x + u.y + f.z;
			if (trace > 0f)
			{
				float s = (float)Math.Sqrt(trace + 1f) * 2f;
				return new Quaternion((u.z - f.y) / s, (f.x - r.z) / s, (r.y - u.x) / s, 0.25f * s);
			}
			if (r.x > u.y && r.x > f.z)
			{
				float s = (float)Math.Sqrt(1f + r.x - u.y - f.z) * 2f;
				return new Quaternion(0.25f * s, (u.x + r.y) / s, (f.x + r.z) / s, (u.z - f.y) / s);
			}
			if (u.y > f.z)
			{
				float s = (float)Math.Sqrt(1f + u.y - r.x - f.z) * 2f;
				return new Quaternion((u.x + r.y) / s, 0.25f * s, (f.y + u.z) / s, (f.x - r.z) / s);
			}
			float sz = (float)Math.Sqrt(1f + f.z - r.x - u.y) * 2f;
			return new Quaternion((f.x + r.z) / sz, (f.y + u.z) / sz, 0.25f * sz, (r.y - u.x) / sz);
		}

		public override string ToString() { return string.Format("({0:F5}, {1:F5}, {2:F5}, {3:F5})", x, y, z, w); }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color red { get { return new Color(1, 0, 0); } }
		public static Color white { get { return new Color(1, 1, 1); } }
		public static Color magenta { get { return new Color(1, 0, 1); } }
		public override string ToString() { return string.Format("RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a); }
	}

	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class AudioClip : Object { }

	public class Shader : Object
	{
		static Dictionary<string, Shader> shaders = new Dictionary<string, Shader>();
		public static Shader Find(string name)
		{
			if (!shaders.ContainsKey(name)) shaders[name] = new Shader { name = name };
			return shaders[name];
		}
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		public Shader shader;
		Dictionary<string, float> floats = new Dictionary<string, float>();
		Dictionary<string, Color> colors = new Dictionary<string, Color>();
		public void SetFloat(string name, float value) { floats[name] = value; }
		public float GetFloat(string name) { return floats.ContainsKey(name) ? floats[name] : 0f; }
		public void SetColor(string name, Color value) { colors[name] = value; }
		public override string ToString()
		{
			return name + " " + color + string.Concat(floats.Select(f => " " + f.Key + "=" + f.Value)) + string.Concat(colors.Select(c => " " + c.Key + "=" + c.Value));
		}
	}

	public class Camera : Behaviour
	{
		public float farClipPlane = 1000f;
		public float fieldOfView = 60f;
	}

	public enum LightShadows { None, Hard, Soft }

	public class Light : Behaviour
	{
		public LightShadows shadows;
	}

	public class MeshRenderer : Component
	{
		public Rendering.ShadowCastingMode shadowCastingMode = Rendering.ShadowCastingMode.On;
		public bool receiveShadows = true;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Quaternion rotation { get { return transform.rotation; } set { transform.rotation = value; } }
		public void MoveRotation(Quaternion rot) { rotation = rot; }
		public void AddRelativeForce(Vector3 force) { velocity = velocity + rotation * force * Time.deltaTime; }
	}

	public class ParticleSystem : Component { }

	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip) { }
	}

	// Editor only: nothing is drawn.
	public static class Gizmos
	{
		public static Color color;
		public static void DrawCube(Vector3 center, Vector3 size) { }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute { }
}

namespace UnityEngine.Rendering
{
	public enum ShadowCastingMode { Off, On }
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name;
	}

	public static class SceneManager
	{
		public static void LoadScene(string sceneName) { Engine.pendingScene = sceneName; }
		public static Scene GetActiveScene() { return new Scene { name = Engine.sceneName }; }
	}
}

namespace UnityEngine.UI
{
	// The scripts import this namespace and use nothing from it.
	internal class Graphic { }
}
