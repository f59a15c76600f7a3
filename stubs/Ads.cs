// Stand-in for the AppAdvisory ads package: logs the ads it would show.
using UnityEngine;

namespace AppAdvisory.Ads {
	public class AdsManager : MonoBehaviour {
		public static AdsManager instance;
		void Awake() => instance = this;
		public void ShowInterstitial() => Debug.Log("AdsManager: an interstitial ad shows");
	}
}
