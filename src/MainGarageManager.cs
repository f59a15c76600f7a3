using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class MainGarageManager : MonoBehaviour
{
	public AudioSource clickAudioSource;
	public AudioClip generalClickAudioClip;

	public GameObject[] buttons;
	public UILabel buttonNameLabel;
	public int currentDirection;
	int currentButton;

	public string switchToCareerName;
	public GameObject switchCareerConfirmationParent;

	public GameObject permissionAskParent;
	public GameObject permissionDeniedParent;
	public GameObject permissionRequiredWindowParent;

	void Awake ()
	{
		if (PlayerPrefs.GetInt (TheManager.currentPlayerName + "CareerStatus") == 0)
		{
			PlayerPrefs.SetInt (TheManager.currentPlayerName + "CareerStatus", 1);
			PlayerPrefs.SetString (TheManager.currentPlayerName + "CurrentCar", "0");
		}
	}

	public void UpdateButtonPosition ()
	{
		currentButton += currentDirection;

		if (currentButton >= buttons.Length)
			currentButton = 0;

		if (currentButton < 0)
			currentButton = buttons.Length - 1;

		buttonNameLabel.text = buttons[currentButton].GetComponent<MainGarageButtonProperties> ().buttonName;
	}

	public void SwitchCareerConfirmation ()
	{
		switchCareerConfirmationParent.SetActive (true);
		TheManager.AlphaTweener (switchCareerConfirmationParent);
	}

	public IEnumerator SwitchCareer ()
	{
		PlayerPrefs.SetString ("CurrentPlayerName", switchToCareerName);
		TheManager.currentPlayerName = switchToCareerName;

		yield return new WaitForSeconds (0.5f);

		SceneLoaderManager.sceneNameToLoad = "MainGarage";
		SceneManager.LoadScene ("SceneLoader");
	}

	public void PermissionGranted ()
	{
		permissionAskParent.SetActive (false);
		permissionDeniedParent.SetActive (false);
		permissionRequiredWindowParent.SetActive (false);
	}
}
