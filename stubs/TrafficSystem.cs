// Stand-in for iTS Intelligent Traffic System: only the members the game calls.
using UnityEngine;

public class TSTrafficSpawner : MonoBehaviour { public Transform TrafficCarsParent; }
