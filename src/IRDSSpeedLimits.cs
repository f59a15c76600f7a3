/*
 * Holds waypoint counts and a hill radius for this object, and draws a magenta unit cube in the
 * editor when it is selected.
 */
using UnityEngine;

public class IRDSSpeedLimits : MonoBehaviour {
    public int myWP;
    public int totalWP;

    public float hillRadius = float.MaxValue;

    public float getHillRadius(){    
	    return hillRadius;
    }

    void OnDrawGizmosSelected() {
        // Objects whose parent is named "TrackCenter" get no cube; the object must have a parent,
        // or this line throws.
        if (this.transform.parent.name != "TrackCenter") {
            Gizmos.color = Color.magenta;
            Gizmos.DrawCube(this.transform.position, Vector3.one);
        }
    }
}
