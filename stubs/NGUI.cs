// Stand-in for NGUI (Tasharen): only the members the game calls.
using System.Collections.Generic;
using UnityEngine;

public class UIRect : MonoBehaviour { public virtual float alpha { get; set; } = 1f; }
public class UIWidget : UIRect { public Color color = Color.white; public override float alpha { get => color.a; set => color.a = value; } }
public class UILabel : UIWidget { public string text; }
public class UITexture : UIWidget { }
public class UIPanel : UIRect { }
public class EventDelegate {
	public delegate void Callback();
	Callback call;
	public EventDelegate(Callback call) { this.call = call; }
	public void Execute() => call?.Invoke();
}
public class UISlider : MonoBehaviour {
	public List<EventDelegate> onChange = new List<EventDelegate>();
	float v = 1f;
	public float value { get => v; set { float n = Mathf.Clamp01(value); if (n == v) return; v = n; foreach (var d in onChange.ToArray()) d.Execute(); } }
}
public class UIButton : MonoBehaviour { public bool isEnabled = true; }
public class UICamera : MonoBehaviour { public static Vector3 lastWorldPosition; }
public abstract class UITweener : MonoBehaviour {
	public float duration = 1f, tweenFactor;
	protected abstract void OnUpdate(float f);
	void Update() { tweenFactor = duration > 0f ? Mathf.Clamp01(tweenFactor + Time.deltaTime / duration) : 1f; OnUpdate(tweenFactor); if (tweenFactor >= 1f) enabled = false; }
	public void ResetToBeginning() { tweenFactor = 0f; OnUpdate(0f); }
	protected static T Begin<T>(GameObject go, float duration) where T : UITweener {
		T t = go.GetComponent<T>() ?? go.AddComponent<T>();
		t.duration = duration; t.tweenFactor = 0f; t.enabled = true;
		return t;
	}
}
public class TweenAlpha : UITweener {
	public float from = 1f, to = 1f;
	UIRect rect => GetComponentInChildren<UIRect>();
	float value { get => rect != null ? rect.alpha : 1f; set { if (rect != null) rect.alpha = value; } }
	protected override void OnUpdate(float f) => value = Mathf.Lerp(from, to, f);
	public static TweenAlpha Begin(GameObject go, float duration, float alpha) { var t = Begin<TweenAlpha>(go, duration); t.from = t.value; t.to = alpha; return t; }
}
public class TweenScale : UITweener {
	public Vector3 from = Vector3.one, to = Vector3.one;
	protected override void OnUpdate(float f) => transform.localScale = Vector3.Lerp(from, to, f);
	public static TweenScale Begin(GameObject go, float duration, Vector3 scale) { var t = Begin<TweenScale>(go, duration); t.from = go.transform.localScale; t.to = scale; return t; }
}
public class TweenRotation : UITweener {
	public Vector3 from, to;
	protected override void OnUpdate(float f) => transform.localRotation = Quaternion.Euler(Vector3.Lerp(from, to, f));
	public static TweenRotation Begin(GameObject go, float duration, Quaternion rot) { var t = Begin<TweenRotation>(go, duration); t.from = go.transform.localRotation.eulerAngles; t.to = rot.eulerAngles; return t; }
}
public static class NGUITools {
	public static void SetChildLayer(Transform t, int layer) { t.gameObject.layer = layer; for (int i = 0; i < t.childCount; i++) SetChildLayer(t.GetChild(i), layer); }
}
