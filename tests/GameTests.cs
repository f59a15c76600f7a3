using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the host afresh (empty save, MainGarage) and plays through its commands.
public abstract class Play
{
	protected static string Run(params string[] commands) { return Capture(() => Program.Run(commands)); }
	protected static string Do(params string[] commands) { return Capture(() => Array.ForEach(commands, Program.Do)); }

	static string Capture(Action action)
	{
		TextWriter console = Console.Out;
		var log = new StringWriter();
		Console.SetOut(log);
		try { action(); }
		finally { Console.SetOut(console); }
		Assert.DoesNotContain("error:", log.ToString());
		return log.ToString();
	}

	protected static GameObject Obj(string name) { return Engine.objects.FirstOrDefault(g => g.name == name); }
	protected static T Get<T>(string name) { return Obj(name).GetComponent<T>(); }
	protected static string Label(string name) { return Get<UILabel>(name).text; }
	protected static int Pref(string key) { return PlayerPrefs.GetInt(key); }
	protected static RCC_CarControllerV3 Car { get { return TheManager.rcc_controller; } }
}

public class Driving : Play
{
	[Fact]
	public void ArrowRampsSteeringBySensitivityAndReturnsWithGravity()
	{
		Run("scene Freeroam", "press LeftArrow", "wait 0.5");
		Assert.Equal(-0.5f, Car.steerInput, 3);
		Do("release LeftArrow", "wait 0.05");
		Assert.Equal(-0.5f + 10f / 30f, Car.steerInput, 3);
		Do("press RightArrow", "wait 2");
		Assert.Equal(1f, Car.steerInput, 3);
	}

	[Fact]
	public void BrakeLightsFollowTheBrakeButton()
	{
		Run("scene Freeroam", "press BrakeButton");
		Assert.Equal(0.7f, TheManager.brakeLightMat.GetFloat("_Glow"));
		Assert.True(TheManager.carObject.GetComponent<LensFlaresArray>().brakelights.activeSelf);
		Do("release BrakeButton");
		Assert.Equal(0f, TheManager.brakeLightMat.GetFloat("_Glow"));
		Assert.False(TheManager.carObject.GetComponent<LensFlaresArray>().brakelights.activeSelf);
	}

	[Fact]
	public void HandbrakeKeepsDriftModeWhileDrifting()
	{
		Run("scene Freeroam", "press HandBrakeButton");
		Assert.True(TheManager.driftMode);
		Assert.Equal(1f, Car.handbrakeInput);
		Do("set TheManager.rcc_controller.driftingNow true", "release HandBrakeButton");
		Assert.True(TheManager.driftMode);
		Assert.Equal(0f, Car.handbrakeInput);
		Do("set TheManager.rcc_controller.driftingNow false", "press HandBrakeButton", "release HandBrakeButton");
		Assert.False(TheManager.driftMode);
	}

	[Fact]
	public void HandbrakeLeavesDriftModeAloneDuringDriftExtreme()
	{
		Run("scene Freeroam", "call MenuController.StartEvent DriftExtreme010", "press HandBrakeButton");
		Assert.False(TheManager.driftMode);
		Assert.Equal(1f, Car.handbrakeInput);
	}

	[Fact]
	public void NosBoostsWithGasAndEndsOnRelease()
	{
		Run("scene Freeroam", "set TheManager.rcc_controller.gasInput 1", "press NOSButton");
		Assert.True(TheManager.boosting);
		Assert.True(TheManager.nosLightEffectParent.activeSelf);
		Assert.Equal(1.51f, Car.boostInput);
		Assert.Same(TheManager.carObject.transform, TheManager.nosLightEffectParent.transform.parent);
		Do("release NOSButton");
		Assert.False(TheManager.boosting);
		Assert.False(TheManager.nosLightEffectParent.activeSelf);
		Assert.Equal(1f, Car.boostInput);
	}

	[Fact]
	public void NosNeedsMoreThanTenInTheTankAndMoreThanHalfGas()
	{
		Run("scene Freeroam", "set TheManager.rcc_controller.gasInput 0.5", "press NOSButton");
		Assert.False(TheManager.boosting);
		Do("release NOSButton", "set TheManager.rcc_controller.gasInput 1", "set TheManager.rcc_controller.NoS 10", "press NOSButton");
		Assert.False(TheManager.boosting);
	}

	[Fact]
	public void RepairButtonRepairsTheBody()
	{
		Run("scene Freeroam", "click RepairButton");
		Assert.True(Car.repairNow);
	}
}

public class Freeroam : Play
{
	[Fact]
	public void EnteringFreeroamPlacesTheTestCarAndTheFirstChallenges()
	{
		Run("scene Freeroam");
		Assert.Equal("Freeroam", TheManager.currentScene);
		Assert.Equal("Car0(Clone)", TheManager.carObject.name);
		Assert.Same(TheManager.carObject.transform, TheManager.rcc_camera.playerCar);
		Assert.Equal(1, Pref("FreeroamOpenedCount"));
		Assert.Equal(0, TheManager.currentEventParent.GetComponent<EventKeeper>().eventLevel);
		Assert.NotNull(Obj("TimeTrial010"));
	}

	[Fact]
	public void StartPointFollowsThePreviousScene()
	{
		Run("scene TuningShop", "scene Freeroam");
		Assert.Equal(200f, TheManager.carObject.transform.position.x);
		Do("scene CarShop", "scene Freeroam");
		Assert.Equal(-150f, TheManager.carObject.transform.position.x);
	}

	[Fact]
	public void GraphicsLevelSetsFarClipShadowsAndTerrain()
	{
		foreach (var (level, clip, shadows) in new[] { (0, 250f, LightShadows.None), (1, 300f, LightShadows.Soft), (2, 600f, LightShadows.Soft) })
		{
			Run("pref GraphicsLevel " + level, "scene Freeroam");
			Assert.Equal(clip, TheManager.mainGamePlayCam.farClipPlane);
			Assert.Equal(shadows, Get<GamePlayManager>("GamePlayManager").directionalLight.shadows);
			Assert.Equal(level > 0, Obj("terrain").activeSelf);
		}
	}

	[Fact]
	public void WithoutOwnCarAtLevelOneTheCarShopIsShownInsteadOfChallenges()
	{
		Run("pref Cup 3", "scene Freeroam", "wait 1.5");
		Assert.True(TheManager.currentEventParent == null);
		Assert.True(Obj("messageParent").activeSelf);
		Assert.StartsWith("   You need to go to the CAR SHOP", Label("messageLabel"));
		Assert.False(Obj("TuningShopMapCursor").activeSelf);
		Transform arrow = Obj("NavArrow(Clone)").transform;
		Assert.Same(Obj("CarShopTrigger").transform, arrow.GetComponent<NavArrow>().target);
		Assert.Equal(2f, arrow.position.y, 3);
		Vector3 ahead = arrow.rotation * new Vector3(0, 0, 1);
		Assert.Equal(90f / 60f, ahead.z / ahead.x, 2);
	}

	[Fact]
	public void PassingHoursSwitchDayAndNight()
	{
		Run("scene Freeroam");
		Material building = Get<GamePlayManager>("GamePlayManager").mainBuildingMaterial;
		Assert.True(Obj("NightLights").activeSelf);
		Assert.Equal("Mobile/Unlit", building.shader.name);
		Do("set Sky.Cycle.Hour 5.95", "wait 5");
		Assert.False(Obj("NightLights").activeSelf);
		Assert.Equal("Mobile/Diffuse", building.shader.name);
		Assert.Equal("MainBuildingAtlasDay", building.mainTexture.name);
		Do("set Sky.Cycle.Hour 17.95", "wait 5");
		Assert.True(Obj("NightLights").activeSelf);
		Assert.True(TheManager.theGameHour > 18f);
	}

	[Fact]
	public void CollectedPickupsAreGoneAndIconsAreSpawned()
	{
		Run("pref DiamondCollected7 1", "scene Freeroam");
		Assert.True(Obj("Diamond") == null);
		Assert.NotNull(Obj("Item"));
		Assert.Equal("TimeTrial010", Obj("TimeTrial(Clone)").transform.parent.name);
		Assert.Equal("ShopIcon", Obj("TuningShopIcon(Clone)").transform.parent.name);
		Do("scene MainGarage", "pref Rim3 1", "scene Freeroam");
		Assert.True(Obj("Item") == null);
	}

	[Fact]
	public void ScenePropsMoveTurnSpawnAndGo()
	{
		Run("scene Freeroam", "wait 0.5");
		Assert.InRange(Obj("Platform").transform.position.y, 0.1f, 2f);
		Assert.InRange(Obj("Hammer").transform.rotation.eulerAngles.z, 1f, 30f);
		Assert.InRange(Obj("Rotator").transform.rotation.eulerAngles.y, 40f, 60f);
		Assert.True(Get<Rigidbody>("Booster").velocity.z > 0f);
		Assert.Equal("Ramp(Clone)", Obj("Instantiator").transform.GetChild(0).name);
		Assert.Equal(9, Obj("LayerChild").layer);
		Assert.Equal(UnityEngine.Rendering.ShadowCastingMode.Off, Get<MeshRenderer>("ShadowMesh").shadowCastingMode);
		Assert.False(Get<MeshRenderer>("ShadowMesh").receiveShadows);
		Assert.InRange(Get<UIWidget>("Fader").alpha, 0.3f, 0.7f);
		Assert.InRange(Get<UISlider>("DrainingSlider").value, 0.97f, 0.99f);
		Do("wait 1.6");
		Assert.True(Obj("TimedDestroyer") == null);
		Assert.True(Obj("Fader") == null);
		Assert.NotNull(Obj("TimedDestroyerMultiple"));
		Do("wait 1");
		Assert.True(Obj("TimedDestroyerMultiple") == null);
	}
}

public class Challenges : Play
{
	[Fact]
	public void TimeTrialCountsDownAndTimesUp()
	{
		Run("scene Freeroam", "call MenuController.StartEvent TimeTrial010", "wait 30");
		Assert.Matches("^00:(29|30):", Label("currentTimerLabel"));
		Do("wait 32");
		Assert.Equal("00:00:00", Label("currentTimerLabel"));
		Assert.True(Obj("timeisupParent").activeSelf);
		Assert.False(Obj("GamePlayParent").activeSelf);
		Assert.Equal(1f, Car.handbrakeInput);
		Assert.All(Get<MenuController>("MenuController").allButtons, b => Assert.False(b.isEnabled));
		Assert.Equal(0, Pref("0TimeTrial010"));
	}

	[Fact]
	public void DriftExtremeWithEnoughPointsPaysAndIsGoneNextTime()
	{
		Run("scene Freeroam", "call MenuController.StartEvent DriftExtreme010", "set TheManager.rcc_controller.driftingNow true", "set TheManager.rcc_controller.speed 60", "wait 32");
		Assert.Equal(Get<MenuController>("MenuController").currentDriftPoints.ToString("n0"), Label("driftScoreLabel"));
		Assert.True(Obj("driftCompletedParent").activeSelf);
		Assert.False(Obj("driftNotCompletedParent").activeSelf);
		Assert.Equal(2500, Pref("Cash"));
		Assert.Equal(1, Pref("Cup"));
		Assert.Equal(1, Pref("0DriftExtreme010"));
		Assert.False(TheManager.driftExtremeMode);
		Do("scene MainGarage", "scene Freeroam");
		Assert.True(Obj("DriftExtreme010") == null);
		Assert.NotNull(Obj("TimeTrial010"));
	}

	[Fact]
	public void DriftExtremeWithoutEnoughPointsIsNotCompleted()
	{
		Run("scene Freeroam", "call MenuController.StartEvent DriftExtreme010", "set TheManager.rcc_controller.driftingNow true", "set TheManager.rcc_controller.speed 10", "wait 32");
		Assert.True(Obj("driftFinishedParent").activeSelf);
		Assert.True(Obj("driftNotCompletedParent").activeSelf);
		Assert.False(Obj("driftCompletedParent").activeSelf);
		Assert.Equal(0, Pref("Cash"));
		Assert.Equal(0, Pref("0DriftExtreme010"));
	}

	[Fact]
	public void StreetShowTimeUpIsNotCompleted()
	{
		Run("scene Freeroam", "call MenuController.StartEvent StreetShow010", "wait 47");
		Assert.True(Obj("streetShowFinishParent").activeSelf);
		Assert.True(Obj("streetShowNotCompletedParent").activeSelf);
		Assert.False(Obj("timeisupParent").activeSelf);
	}

	[Fact]
	public void SpeedCameraAsksTenLessForEachLowerSpeed()
	{
		Run("pref 0SpeedCamera010LowerSpeed 2", "scene Freeroam");
		Assert.Equal(100f, Get<SpeedCameraKeeper>("SpeedCamera010").requiredSpeed);
	}
}

public class Shop : Play
{
	[Fact]
	public void DiamondsBuyCashAfterConfirmation()
	{
		Run("pref Diamond 30", "call ShopManager.BuyCash_1");
		Assert.True(Obj("confirmationParent").activeSelf);
		Do("call ShopManager.Confirm");
		Assert.Equal(15000, Pref("Cash"));
		Assert.Equal(10, Pref("Diamond"));
		Assert.Equal(15000.ToString("n0"), Label("cashLabel"));
		Assert.Equal(Color.red, Get<UILabel>("diamond1Label").color);
	}

	[Fact]
	public void TooFewDiamondsOpenNotEnoughDiamonds()
	{
		Run("pref Diamond 64", "call ShopManager.BuyCash_2");
		Assert.True(Obj("notEnoughDiamondParent").activeSelf);
		Assert.False(Obj("confirmationParent").activeSelf);
		Assert.All(Get<ShopManager>("ShopManager").allButtons, b => Assert.False(b.isEnabled));
		Do("call ShopManager.CloseNotEnoughDiamonds");
		Assert.All(Get<ShopManager>("ShopManager").allButtons, b => Assert.True(b.isEnabled));
	}

	[Fact]
	public void DiamondLabelsAreRedUntilThereAreEnough()
	{
		Run("pref Diamond 300", "scene CarShop", "scene MainGarage");
		Assert.Equal(new[] { Color.white, Color.white, Color.white, Color.red }, new[] { 1, 2, 3, 4 }.Select(i => Get<UILabel>("diamond" + i + "Label").color));
	}

	[Fact]
	public void BoughtPackIsAnsweredUnpaid()
	{
		string log = Run("call ShopManager.BuyDiamond3");
		Assert.Contains("OnPurchaseFailed: FAIL. Product: 'diamond_3', PurchaseFailureReason: PaymentDeclined", log);
		Assert.Equal(0, Pref("Diamond"));
		Assert.False(Obj("TransactionCompleted").activeSelf);
	}

	[Fact]
	public void ProcessedPurchaseAddsThePacksDiamonds()
	{
		Run();
		TheManager.iapManager.ProcessPurchase(new PurchaseEventArgs(new Product("diamond_3", ProductType.Consumable)));
		Assert.Equal(400, Pref("Diamond"));
		Assert.Equal("400", Label("diamondLabel"));
		Assert.True(Obj("TransactionCompleted").activeSelf);
		Do("wait 1");
		Assert.Equal(1f, Get<UIPanel>("TransactionCompleted").alpha);
	}

	[Fact]
	public void RemovedAdsStopTheInterstitial()
	{
		Assert.Contains("interstitial", Run("scene CarShop"));
		Run();
		TheManager.iapManager.ProcessPurchase(new PurchaseEventArgs(new Product("remove_ads", ProductType.NonConsumable)));
		Assert.False(Obj("TransactionCompleted").activeSelf);
		Assert.DoesNotContain("interstitial", Do("scene CarShop"));
	}

	[Fact]
	public void RestoreWorksOnlyOnApplePlatforms()
	{
		Assert.Contains("RestorePurchases FAIL. Not supported on this platform. Current = Android", Run("call RestorePurchasesButton.OnClick"));
		Assert.Contains("RestorePurchases continuing: True", Run("set Application.platform IPhonePlayer", "call RestorePurchasesButton.OnClick"));
	}
}

public class Garage : Play
{
	[Fact]
	public void ScenesChangeThroughTheLoaderWithItsAdAndTheGameQuits()
	{
		string log = Run("scene CarShop");
		Assert.Equal("CarShop", SceneManager.GetActiveScene().name);
		Assert.Contains("AdsManager: an interstitial ad shows", log);
		Assert.True(Obj("MainGarageManager") == null);
		Assert.NotNull(Obj("Market"));
		Do("scene MainGarage", "click QuitGameButton");
		Assert.True(Application.hasQuit);
	}

	[Fact]
	public void GarageArrowsStepThroughTheMenuAndWrap()
	{
		Run("click LeftArrow");
		Assert.Equal("Shop", Label("ButtonNameLabel"));
		Do("click RightArrow", "click RightArrow");
		Assert.Equal("Garage", Label("ButtonNameLabel"));
	}

	[Fact]
	public void SwitchingCareerReadsTheNewCareersSaves()
	{
		Run("pref Cash 5", "pref Career2Cash 777", "pref Career2Diamond 9", "click SwitchCareerButton", "click SwitchCareerYesButton", "wait 1");
		Assert.Equal("Career2", PlayerPrefs.GetString("CurrentPlayerName"));
		Assert.Equal("777", Label("cashLabel"));
		Assert.Equal("9", Label("diamondLabel"));
		Assert.Equal(1, Pref("Career2CareerStatus"));
	}

	[Fact]
	public void StoragePermissionDeniedShowsTheDeniedWindowAndGrantedClosesIt()
	{
		Run("click AskPermissionButton");
		Assert.True(Obj("permissionDeniedParent").activeSelf);
		Assert.True(Obj("permissionRequiredWindowParent").activeSelf);
		Assert.Equal(1, Pref("DeniedPermission"));
		Do("set AndroidPermissionsManager.userAllows true", "click AskPermissionButton");
		Assert.False(Obj("permissionRequiredWindowParent").activeSelf);
		Assert.False(Obj("permissionDeniedParent").activeSelf);
		Assert.Equal(1, Pref("DeniedPermission"));
	}

	[Fact]
	public void DraggingTurnsTheCameraPivot()
	{
		Run("touch 0 0", "press CameraRotateButton", "touch 0.2 0.1", "wait 0.1", "release CameraRotateButton", "touch 0.5 0.5", "wait 0.1");
		Vector3 angles = Obj("CameraPivot").transform.rotation.eulerAngles;
		Assert.Equal(350f, angles.x, 1);
		Assert.Equal(20f, angles.y, 1);
	}

	[Fact]
	public void PopUpsOpenTweenedAndClose()
	{
		Run("click QuestionMarkButton");
		Assert.True(Obj("QuestionWindow").activeSelf);
		Assert.Equal("Win street challenges to earn cash and cups.", Label("questionLabel"));
		Do("click CloseQuestionButton", "click ShopMapInfoButton");
		Assert.False(Obj("QuestionWindow").activeSelf);
		Assert.Equal(0.1f, Obj("MapInfoPanel").transform.localScale.x, 3);
		Assert.Equal(0f, Get<UIPanel>("MapInfoPanel").alpha);
		Do("wait 0.5");
		Assert.True(Obj("MapInfo").activeSelf);
		Assert.Equal(1f, Obj("MapInfoPanel").transform.localScale.x, 3);
		Assert.Equal(1f, Get<UIPanel>("MapInfoPanel").alpha);
	}
}

public class Tuning : Play
{
	static Material[] Body()
	{
		return new[] { TheManager.backBumperMat, TheManager.frontBumperMat, TheManager.sidePanelMat, TheManager.wideBodyMat, TheManager.doorMat, TheManager.hoodMat,
			TheManager.roofMat, TheManager.bagMat, TheManager.hoodInletMat, TheManager.roofScoopMat, TheManager.spoilerMat };
	}

	[Fact]
	public void FullBodyPaintReachesTheElevenBodyMaterials()
	{
		Run("scene TuningShop", "set FullBodyPaint.colorToSet 1,0,0", "call FullBodyPaint.SetThumpPositions", "set SoftnessSlider.value 0.5", "set FullBodyPaint.metallic 0.3", "call FullBodyPaint.ApplyColor");
		Assert.Equal("% 50", Label("SoftnessLabel"));
		Assert.All(Body(), m =>
		{
			Assert.Equal(Color.red, m.color);
			Assert.Equal(0.875f, m.GetFloat("_Glossiness"));
			Assert.Equal(0.3f, m.GetFloat("_Metallic"));
		});
	}

	[Fact]
	public void WindowsPaintTakesTheSlidersTransparency()
	{
		Run("scene TuningShop", "set WindowsPaint.colorToSet 0,0,1", "call WindowsPaint.SetThumpPositions", "set TransparencySlider.value 0.55", "call WindowsPaint.ApplyColor");
		foreach (Material m in new[] { TheManager.frontWindowMat, TheManager.backWindowMat, TheManager.sideWindowMat, TheManager.sideBackWindowMat })
			Assert.Equal(new Color(0, 0, 1, 0.5f), m.color);
		Assert.Equal(Color.white, TheManager.hoodMat.color);
	}

	[Fact]
	public void MetallicButtonPaintsAndPricesByTheCarsLevel()
	{
		Run("scene TuningShop", "click MetallicButton");
		Assert.All(Body(), m => Assert.Equal(new Color(0.55f, 0.57f, 0.6f), m.color));
		Assert.Equal(2000.ToString("n0"), Label("CostLabel"));
		Assert.True(Obj("installButton").activeSelf);
		Assert.False(Obj("installedSprite").activeSelf);
		Run("pref CurrentCar \"1\"", "scene TuningShop", "click MetallicButton");
		Assert.Equal(4000.ToString("n0"), Label("CostLabel"));
	}

	[Fact]
	public void TuningMenusMoveAndOpenTheChosenPart()
	{
		Run("scene TuningShop", "click MainLeftArrow");
		Assert.Equal("Performance", Label("MainButtonLabel"));
		Do("click PartUp", "click PartUp", "click PartUp");
		Assert.Equal(2, Get<TuningManager>("TuningManager").currentBodyButtonNumber);
		Do("click PartDown", "click SelectTuningButton");
		Assert.Equal("FrontBumper", Label("PartTitleLabel"));
		Do("press TransparencySlider");
		Assert.True(Obj("costParent").activeSelf);
		Assert.True(Obj("installButton").activeSelf);
	}

	[Fact]
	public void BuyingACarWithEnoughCashMakesItTheCurrentCar()
	{
		Run("pref Cash 40000", "pref Cup 3", "scene CarShop", "click PurchaseCarYesButton");
		Assert.Equal(10000, Pref("Cash"));
		Assert.Equal("1", PlayerPrefs.GetString("CurrentCar"));
		Assert.Equal(1, Pref("1Owned"));
		Assert.Equal(2, Pref("CareerStatus"));
		Do("scene Freeroam");
		Assert.Equal("Car1(Clone)", TheManager.carObject.name);
		Assert.Equal(1, TheManager.currentEventParent.GetComponent<EventKeeper>().eventLevel);
	}

	[Fact]
	public void TooLittleCashKeepsTheCash()
	{
		Run("pref Cash 29999", "scene CarShop", "click PurchaseCarYesButton");
		Assert.Equal(29999, Pref("Cash"));
		Assert.True(Obj("notEnoughCashParent").activeSelf);
		Assert.Equal("0", PlayerPrefs.GetString("CurrentCar"));
	}
}
