using UnityEngine;
using System.Collections;

public class MenuController : MonoBehaviour
{
	public GameObject clickMapAdvisorParent;
	public GameObject tuningShopMapCursor;
	public GameObject tuningShopMiniMapCursor;
	public GameObject carShopTriggerParent;
	public GameObject terrain;

	public GameObject gamePlayParent;
	public GameObject timeisupParent;
	public GameObject checkpointCollider;
	public UILabel currentTimerLabel;
	public UIButton[] allButtons;

	public GameObject streetShowFinishParent;
	public GameObject streetShowNotCompletedParent;
	public GameObject streetShowCompletedParent;
	public GameObject driftFinishedParent;
	public GameObject driftNotCompletedParent;
	public GameObject driftCompletedParent;
	public UILabel driftScoreLabel;

	public GameObject messageParent;
	public UILabel messageLabel;

	public EventProperties eventProperties;
	public int currentDriftPoints;
	public int requiredPointsToComplete;

	float driftPoints;
	int i;

	void Update ()
	{
		if (TheManager.driftExtremeMode && TheManager.rcc_controller.driftingNow)
		{
			driftPoints += TheManager.rcc_controller.speed * Time.deltaTime;
			currentDriftPoints = (int)driftPoints;
		}
	}

	public void ActivateTerrain ()
	{
		terrain.SetActive (true);
	}

	public IEnumerator OpenMessageYield (float delay, string message)
	{
		yield return new WaitForSeconds (delay);
		messageLabel.text = message;
		messageParent.SetActive (true);
		TheManager.AlphaTweener (messageParent);
	}

	public void InstantiateNavArrow (Transform target, Transform carTransform)
	{
		NavArrow navArrow = Instantiate (Resources.Load<GameObject> ("Misc/NavArrow")).GetComponent<NavArrow> ();
		navArrow.target = target;
		navArrow.carTransform = carTransform;
	}

	public void SetActiveAllButtons (bool enabled)
	{
		for (i = 0; i < allButtons.Length; i++)
		{
			allButtons[i].isEnabled = enabled;
		}
	}

	public void StopCarForVisual ()
	{
		TheManager.rcc_controller.gasInput = 0;
		TheManager.rcc_controller.handbrakeInput = 1;
	}

	public void StartEvent (EventProperties ep)
	{
		eventProperties = ep;
		requiredPointsToComplete = ep.requiredPointsToComplete;
		currentDriftPoints = 0;
		driftPoints = 0;
		TheManager.driftExtremeMode = ep.eventType == "DriftExtreme";
		gamePlayParent.SetActive (true);
		SetActiveAllButtons (true);

		if (ep.time > 0)
		{
			TimerObject timer = new GameObject ("Timer").AddComponent<TimerObject> ();
			timer.mc = this;
			timer.time = ep.time;
		}
	}

	public void FinishedScore ()
	{
		driftScoreLabel.text = currentDriftPoints.ToString ("n0");
	}

	public void FinishedEvent ()
	{
		PlayerPrefs.SetInt (TheManager.currentPlayerName + TheManager.currentEventParent.GetComponent<EventKeeper> ().eventLevel + eventProperties.eventType + eventProperties.eventNo, 1);
		PlayerPrefs.SetInt (TheManager.currentPlayerName + "Cash", PlayerPrefs.GetInt (TheManager.currentPlayerName + "Cash") + eventProperties.cashReward);
		PlayerPrefs.SetInt (TheManager.currentPlayerName + "Cup", PlayerPrefs.GetInt (TheManager.currentPlayerName + "Cup") + eventProperties.cupReward);
		TheManager.driftExtremeMode = false;

		if (eventProperties.eventType == "DriftExtreme")
		{
			driftFinishedParent.SetActive (true);
			driftCompletedParent.SetActive (true);
			driftNotCompletedParent.SetActive (false);
			driftFinishedParent.GetComponent<TweenScale> ().enabled = true;
			driftFinishedParent.GetComponent<TweenScale> ().ResetToBeginning ();
			driftFinishedParent.GetComponent<TweenAlpha> ().enabled = true;
			driftFinishedParent.GetComponent<TweenAlpha> ().ResetToBeginning ();
		}

		SetActiveAllButtons (false);
		checkpointCollider.SetActive (false);
	}
}
