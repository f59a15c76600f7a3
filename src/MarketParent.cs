/*
 * Keeps this component's game object alive when new scenes load.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;

public class MarketParent : MonoBehaviour {
    void Awake() {
        DontDestroyOnLoad(gameObject);
    }
}
