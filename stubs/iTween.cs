// Stand-in for iTween (Pixelplacement): MoveTo and RotateTo with the keys the game passes.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	public enum LoopType { none, loop, pingPong }
	public enum EaseType { linear, easeInOutQuad, easeInOutCubic }
	Vector3 a, b; float time = 1f, t; bool local, rotate; LoopType loop; EaseType ease;
	public static Hashtable Hash(params object[] args) { Hashtable h = new Hashtable(); for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1]; return h; }
	public static void MoveTo(GameObject target, Hashtable args) {
		bool l = Equals(args["islocal"], true);
		Launch(target, args, l ? target.transform.localPosition : target.transform.position, (Vector3)args["position"]).local = l;
	}
	public static void RotateTo(GameObject target, Hashtable args) {
		Vector3 from = target.transform.rotation.eulerAngles, to = from;
		if (args["z"] != null) to.z += ((Convert.ToSingle(args["z"]) - from.z) % 360f + 540f) % 360f - 180f;
		Launch(target, args, from, to).rotate = true;
	}
	static iTween Launch(GameObject g, Hashtable h, Vector3 from, Vector3 to) {
		iTween it = g.AddComponent<iTween>();
		it.a = from; it.b = to; it.loop = Get(h["looptype"], LoopType.none); it.ease = Get(h["easetype"], EaseType.easeInOutQuad);
		if (h["time"] != null) it.time = Convert.ToSingle(h["time"]);
		return it;
	}
	static T Get<T>(object o, T d) where T : struct, Enum => o is string s ? Enum.Parse<T>(s, true) : o is T e ? e : d;
	void Update() {
		t += time > 0f ? Time.deltaTime / time : 1f;
		float p = loop == LoopType.pingPong ? 1f - Math.Abs(t % 2f - 1f) : loop == LoopType.loop ? t % 1f : Math.Min(t, 1f);
		if (ease != EaseType.linear) p = (1f - (float)Math.Cos(Math.PI * p)) / 2f;
		Vector3 v = a + (b - a) * p;
		if (rotate) transform.rotation = Quaternion.Euler(v);
		else if (local) transform.localPosition = v;
		else transform.position = v;
		if (loop == LoopType.none && t >= 1f) Destroy(this);
	}
}
