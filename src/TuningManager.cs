using UnityEngine;

public class TuningManager : MonoBehaviour
{
	public AudioSource clickAudioSource;
	public AudioClip generalClickClip;

	public GameObject[] mainButtons;
	public UILabel mainButtonLabel;
	public int currentDirectionMain;
	int currentMainButton;

	public GameObject[] currentShowingButtons;
	public int currentBodyButtonNumber;
	public int currentDirection;
	public UILabel partTitleLabel;

	public GameObject installedSprite;
	public GameObject installButton;
	public GameObject costParent;
	public GameObject softnessSlider;
	public SliderPercentage softnessPercentage;
	public UILabel costLabel;
	public int currentPrice;
	public int currentMetalPrice;

	public void UpdateButtonPosition ()
	{
		currentMainButton += currentDirectionMain;

		if (currentMainButton >= mainButtons.Length)
			currentMainButton = 0;

		if (currentMainButton < 0)
			currentMainButton = mainButtons.Length - 1;

		mainButtonLabel.text = mainButtons[currentMainButton].name;
	}

	public void SelectorArrow ()
	{
		currentBodyButtonNumber += currentDirection;

		if (currentBodyButtonNumber >= currentShowingButtons.Length)
			currentBodyButtonNumber = currentShowingButtons.Length - 1;

		if (currentBodyButtonNumber < 0)
			currentBodyButtonNumber = 0;
	}

	public void SelectButton (string partsName)
	{
		partTitleLabel.text = partsName;
	}
}
