using UnityEngine;
using UnityStandardAssets.ImageEffects;

public static class TheManager
{
	public static string currentPlayerName = PlayerPrefs.GetString ("CurrentPlayerName");
	public static string currentScene;
	public static MenuController menuController;
	public static ShopManager shopManager;
	public static IAPManager iapManager;
	public static int freeroamOpenedCount;
	public static float theGameHour;

	public static bool driftMode;
	public static bool driftExtremeMode;
	public static bool boosting;
	public static bool useBlurEffect;
	public static float lastFov;

	public static string currentCarID;
	public static StockCarProperties currentCarProperties;
	public static GameObject carObject;
	public static RCC_CarControllerV3 rcc_controller;
	public static RCC_Camera rcc_camera;
	public static Camera mainGamePlayCam;
	public static MotionBlur motionBlurEffect;
	public static GameObject nosLightEffectParent;
	public static GameObject currentEventParent;

	public static GameObject mapChallengeInfoParent;
	public static UILabel mapChallengeBetLabel;
	public static UILabel mapChallengeNameLabel;
	public static UITexture mapChallengeIcon;

	public static Material backBumperMat, frontBumperMat, sidePanelMat, wideBodyMat, doorMat, hoodMat, roofMat, bagMat, hoodInletMat, roofScoopMat, spoilerMat;
	public static Material frontWindowMat, backWindowMat, sideWindowMat, sideBackWindowMat;
	public static Material brakeLightMat;

	public static void GetCurrentCarValues (bool loadMaterials)
	{
		currentCarID = PlayerPrefs.GetString (currentPlayerName + "CurrentCar", "0");
		currentCarProperties = Resources.Load<GameObject> ("Cars/" + currentCarID).GetComponent<StockCarProperties> ();

		if (loadMaterials)
		{
			string path = "Cars/" + currentCarID + "/";
			backBumperMat = Resources.Load<Material> (path + "BackBumper");
			frontBumperMat = Resources.Load<Material> (path + "FrontBumper");
			sidePanelMat = Resources.Load<Material> (path + "SidePanel");
			wideBodyMat = Resources.Load<Material> (path + "WideBody");
			doorMat = Resources.Load<Material> (path + "Door");
			hoodMat = Resources.Load<Material> (path + "Hood");
			roofMat = Resources.Load<Material> (path + "Roof");
			bagMat = Resources.Load<Material> (path + "Bag");
			hoodInletMat = Resources.Load<Material> (path + "HoodInlet");
			roofScoopMat = Resources.Load<Material> (path + "RoofScoop");
			spoilerMat = Resources.Load<Material> (path + "Spoiler");
			frontWindowMat = Resources.Load<Material> (path + "FrontWindow");
			backWindowMat = Resources.Load<Material> (path + "BackWindow");
			sideWindowMat = Resources.Load<Material> (path + "SideWindow");
			sideBackWindowMat = Resources.Load<Material> (path + "SideBackWindow");
			brakeLightMat = Resources.Load<Material> (path + "BrakeLight");
		}
	}

	public static void CreateCarForGamePlay (Transform start)
	{
		carObject = Object.Instantiate (Resources.Load<GameObject> ("Cars/" + currentCarID), start.position, start.rotation);
		rcc_controller = carObject.GetComponent<RCC_CarControllerV3> ();
		rcc_camera = Object.FindObjectOfType<RCC_Camera> ();
		rcc_camera.playerCar = carObject.transform;
		nosLightEffectParent = Object.Instantiate (Resources.Load<GameObject> ("Misc/NOSLightEffect"), carObject.transform);
		nosLightEffectParent.SetActive (false);
	}

	public static void CreateCarForMenu (Transform position, bool loadMaterials)
	{
		GetCurrentCarValues (loadMaterials);
		carObject = Object.Instantiate (Resources.Load<GameObject> ("Cars/" + currentCarID), position.position, position.rotation);
		rcc_controller = carObject.GetComponent<RCC_CarControllerV3> ();
	}

	public static void RefillNOSTank ()
	{
		rcc_controller.NoS = 100;
	}

	public static void RepairCarBody ()
	{
		rcc_controller.repairNow = true;
	}

	public static void SetBrakeMaterial (float value)
	{
		brakeLightMat.SetFloat ("_Glow", value);
	}

	public static void SetActiveLensFlares (bool active)
	{
		carObject.GetComponent<LensFlaresArray> ().brakelights.SetActive (active);
	}

	public static int paintPrice (int price)
	{
		return price * (currentCarProperties.requiredLevel + 1);
	}

	public static int currentCup ()
	{
		return PlayerPrefs.GetInt (currentPlayerName + "Cup");
	}

	public static int currentLeague (int cup)
	{
		return cup / 3 + 1;
	}

	public static int currentEventLevel (int league)
	{
		return league - 1;
	}

	public static void EventParentInstantiate ()
	{
		currentEventParent = Object.Instantiate (Resources.Load<GameObject> ("Events/EventParent" + currentEventLevel (currentLeague (currentCup ()))));
	}

	public static int currentGraphicsLevel ()
	{
		return PlayerPrefs.GetInt ("GraphicsLevel");
	}

	public static void AlphaTweener (GameObject go)
	{
		TweenAlpha tween = TweenAlpha.Begin (go, 0.3f, 1f);
		tween.from = 0f;
		tween.ResetToBeginning ();
	}

	public static void ScaleTweener (GameObject go)
	{
		TweenScale tween = TweenScale.Begin (go, 0.3f, Vector3.one);
		tween.from = new Vector3 (0.1f, 0.1f, 0.1f);
		tween.ResetToBeginning ();
	}

	public static void RotationTweener (GameObject go)
	{
		TweenRotation tween = TweenRotation.Begin (go, 0.3f, Quaternion.identity);
		tween.from = Vector3.zero;
		tween.to = new Vector3 (0f, 0f, 360f);
		tween.ResetToBeginning ();
	}
}
