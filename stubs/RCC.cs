// Stand-in for Realistic Car Controller (BoneCracker Games): only the members the game calls.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour {
	public float steerInput, gasInput, handbrakeInput, boostInput = 1f, NoS = 100f, speed;
	public bool driftingNow, repairNow;
	public RCC_WheelCollider FrontLeftWheelCollider, FrontRightWheelCollider, RearLeftWheelCollider, RearRightWheelCollider;
	void Awake() {
		if (FrontLeftWheelCollider != null) return;
		FrontLeftWheelCollider = Wheel("FrontLeft"); FrontRightWheelCollider = Wheel("FrontRight"); RearLeftWheelCollider = Wheel("RearLeft"); RearRightWheelCollider = Wheel("RearRight");
	}
	RCC_WheelCollider Wheel(string n) { GameObject g = new GameObject(n + "WheelCollider"); g.transform.parent = transform; return g.AddComponent<RCC_WheelCollider>(); }
	void Update() => repairNow = false;
}
public class RCC_WheelCollider : MonoBehaviour { public void SetProperBehaviourSettings() { } }
public class RCC_Camera : MonoBehaviour { public Transform playerCar; }
