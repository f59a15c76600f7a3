using UnityEngine;

public class CameraRotateAroundObject : MonoBehaviour
{
	public float xStarted;
	public float yStarted;
	public float xStartedPivot;
	public float yStartedPivot;
	public bool reset;
	public bool touched;

	private const float rate = 100f;

	void Update ()
	{
		if (touched)
		{
			transform.rotation = Quaternion.Euler (xStartedPivot - (UICamera.lastWorldPosition.y - yStarted) * rate, yStartedPivot + (UICamera.lastWorldPosition.x - xStarted) * rate, 0);
		}
	}
}
