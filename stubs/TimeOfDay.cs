// Stand-in for Time of Day (Andreas Hofmann): the hour of the sky and its clock.
using UnityEngine;

public class TOD_CycleParameters { public float Hour = 12f; }
public class TOD_Sky : MonoBehaviour {
	public TOD_CycleParameters Cycle = new TOD_CycleParameters();
	public bool IsDay => Cycle.Hour >= 6f && Cycle.Hour < 18f;
	public bool IsNight => !IsDay;
}
public class TOD_Time : MonoBehaviour {
	public float DayLengthInMinutes = 30f;
	void Update() {
		TOD_Sky sky = GetComponent<TOD_Sky>();
		if (sky != null && DayLengthInMinutes > 0f) sky.Cycle.Hour = (sky.Cycle.Hour + 24f * Time.deltaTime / (DayLengthInMinutes * 60f)) % 24f;
	}
}
public class TOD_Components : MonoBehaviour { }
