// Stand-in for Unity Standard Assets' image effects: only MotionBlur.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects {
	public class MotionBlur : MonoBehaviour { }
}
