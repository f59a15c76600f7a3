// The assets and scenes that Unity would load, each with only the objects and wiring that its scripts read.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using AppAdvisory.Ads;
using UnityEngine;
using UnityStandardAssets.ImageEffects;

static class Scenes
{
	static List<GameObject> roots = new List<GameObject>();

	static GameObject Obj(string name, GameObject parent = null, bool active = true)
	{
		var g = new GameObject(name);
		g.SetActive(false);
		if (parent == null) roots.Add(g);
		else
		{
			g.transform.parent = parent.transform;
			g.SetActive(active);
		}
		return g;
	}

	static T Add<T>(string name, GameObject parent = null, bool active = true) where T : Component { return Obj(name, parent, active).AddComponent<T>(); }

	static GameObject At(GameObject g, float x, float z) { g.transform.position = new Vector3(x, 0, z); return g; }

	// Fields that no job reads back get a fresh object named after the field; windows start hidden.
	static void Fill(Component c)
	{
		foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.GetValue(c) == null))
		{
			Type t = f.FieldType;
			if (t == typeof(GameObject)) f.SetValue(c, Obj(f.Name, c.gameObject, false));
			else if (t == typeof(Transform)) f.SetValue(c, Obj(f.Name, c.gameObject).transform);
			else if (t.IsArray && typeof(UnityEngine.Object).IsAssignableFrom(t.GetElementType())) f.SetValue(c, Array.CreateInstance(t.GetElementType(), 0));
			else if (typeof(Component).IsAssignableFrom(t) && t.Assembly == typeof(Engine).Assembly) f.SetValue(c, Obj(f.Name, c.gameObject).AddComponent(t));
			else if (typeof(UnityEngine.Object).IsAssignableFrom(t) && !typeof(Component).IsAssignableFrom(t))
			{
				var o = (UnityEngine.Object)Activator.CreateInstance(t);
				o.name = f.Name;
				f.SetValue(c, o);
			}
		}
	}

	static void FillAll()
	{
		foreach (Component c in Engine.objects.ToList().SelectMany(g => g.GetComponents<Component>()))
			if (c.GetType().Assembly == typeof(TheManager).Assembly) Fill(c);
	}

	// Cars/0 (the test car) and Cars/1, the challenges of levels 0 and 1, and the navigation arrow.
	public static void Assets()
	{
		var assets = new Dictionary<string, GameObject>();
		for (int id = 0; id < 2; id++)
		{
			GameObject car = Obj("Car" + id);
			car.AddComponent<RCC_CarControllerV3>();
			car.AddComponent<LensFlaresArray>();
			StockCarProperties properties = car.AddComponent<StockCarProperties>();
			properties.carID = id.ToString();
			properties.requiredLevel = id;
			properties.price = id * 30000;
			assets["Cars/" + id] = car;

			EventKeeper keeper = Add<EventKeeper>("EventParent" + id);
			keeper.eventLevel = id;
			keeper.timeTrials = new[] { Event(keeper, "TimeTrial", 60, 0) };
			keeper.speedCameras = new[] { Event(keeper, "SpeedCamera", 0, 0) };
			keeper.parkours = new[] { Event(keeper, "Parkour", 0, 0) };
			keeper.driftExtremes = new[] { Event(keeper, "DriftExtreme", 30, 500) };
			keeper.streetShows = new[] { Event(keeper, "StreetShow", 45, 0) };
			keeper.speedCameras[0].AddComponent<SpeedCameraKeeper>().requiredSpeed = 120;
			keeper.timeTrials[0].AddComponent<EventIconSpawner>().iconNameToSpawn = "TimeTrial";
			assets["Events/EventParent" + id] = keeper.gameObject;
		}
		assets["Misc/NavArrow"] = Add<NavArrow>("NavArrow").gameObject;
		FillAll();
		roots.Clear();
		foreach (var asset in assets) Resources.Register(asset.Key, asset.Value);
	}

	static GameObject Event(EventKeeper keeper, string type, float time, int points)
	{
		EventProperties e = Add<EventProperties>(type + "010", keeper.gameObject);
		e.eventType = type;
		e.eventNo = "010";
		e.eventName = type;
		e.time = time;
		e.requiredPointsToComplete = points;
		e.cashReward = 2500;
		e.cupReward = 1;
		return e.gameObject;
	}

	public static void Build(string name)
	{
		switch (name)
		{
			case "Market":
				GameObject market = Obj("Market");
				market.AddComponent<MarketParent>();
				market.AddComponent<IAPManager>();
				market.AddComponent<AdsManager>();
				break;
			case "SceneLoader": Add<SceneLoaderManager>("SceneLoaderManager"); break;
			case "MainGarage": MainGarage(); break;
			case "Freeroam": Freeroam(); break;
			case "TuningShop": TuningShop(); break;
			case "CarShop":
				CarShopManager csm = Add<CarShopManager>("CarShopManager");
				csm.carProperties = Resources.Load<GameObject>("Cars/1").GetComponent<StockCarProperties>();
				Add<PurchaseCarYesButton>("PurchaseCarYesButton").csm = csm;
				break;
			default: Debug.Log("no scene named " + name); return;
		}
		foreach (string scene in new[] { "MainGarage", "Freeroam", "TuningShop", "CarShop" })
			if (scene != name && name != "Market" && name != "SceneLoader") Add<SceneOpenerButton>("Open" + scene).sceneName = scene;
		FillAll();
		Engine.Activate(roots);
		roots.Clear();
	}

	static void MainGarage()
	{
		MainGarageManager mgm = Add<MainGarageManager>("MainGarageManager");
		string[] names = { "Career", "Garage", "Freeroam", "Shop" };
		mgm.buttons = names.Select(n => Add<MainGarageButtonProperties>(n + "Button", mgm.gameObject)).Select((b, i) => { b.buttonName = names[i]; return b.gameObject; }).ToArray();
		mgm.buttonNameLabel = Add<UILabel>("ButtonNameLabel", mgm.gameObject);
		mgm.buttonNameLabel.text = names[0];
		foreach (bool right in new[] { true, false })
		{
			MainGarageArrowsButton arrow = Add<MainGarageArrowsButton>(right ? "RightArrow" : "LeftArrow");
			arrow.right = right;
			arrow.mgm = mgm;
		}
		Add<SwitchCareerButton>("SwitchCareerButton").careerName = "Career2";
		mgm.switchCareerConfirmationParent = Obj("SwitchCareerConfirmation", mgm.gameObject, false);
		SwitchCareerYesButton yes = Add<SwitchCareerYesButton>("SwitchCareerYesButton", mgm.switchCareerConfirmationParent);
		yes.careerName = "Career2";
		yes.mgm = mgm;
		Add<AskPermissionButton>("AskPermissionButton").mgm = mgm;
		Add<QuitGameButton>("QuitGameButton");
		Add<CameraRotateButton>("CameraRotateButton").pivot = Add<CameraRotateAroundObject>("CameraPivot");

		ShopManager shop = Add<ShopManager>("ShopManager");
		shop.allButtons = new[] { Add<UIButton>("BuyCashButton", shop.gameObject), Add<UIButton>("BuyDiamondButton", shop.gameObject) };
		shop.transactionCompletedParent = Obj("TransactionCompleted", shop.gameObject, false);
		shop.transactionCompletedParent.AddComponent<UIPanel>();
		Add<RemoveAdsButton>("RemoveAdsButton");
		Add<RestorePurchasesButton>("RestorePurchasesButton");

		QuestionMarkButton question = Add<QuestionMarkButton>("QuestionMarkButton");
		question.explanation = "Win street challenges to earn cash and cups.";
		question.questionParent = Obj("QuestionWindow", question.gameObject, false);
		Add<DisableObjectButton>("CloseQuestionButton", question.questionParent).objectToDisable = question.questionParent;
		ShopMapInfoButton info = Add<ShopMapInfoButton>("ShopMapInfoButton");
		info.infoParent = Obj("MapInfo", info.gameObject, false);
		Add<UIPanel>("MapInfoPanel", info.infoParent);
	}

	static void Freeroam()
	{
		GamePlayManager gpm = Add<GamePlayManager>("GamePlayManager");
		MenuController mc = gpm.menuController = Add<MenuController>("MenuController");
		gpm.carStartPositionMain = At(Obj("StartMain"), 0, 0);
		gpm.carStartPositionTuning = At(Obj("StartTuning"), 200, 50);
		gpm.carStartPositionCarShop = At(Obj("StartCarShop"), -150, 300);
		gpm.rcc_Camera = Add<RCC_Camera>("RCC_Camera");
		Add<Camera>("MainCamera", gpm.rcc_Camera.gameObject).gameObject.AddComponent<MotionBlur>();
		gpm.todSky = Add<TOD_Sky>("Sky");
		gpm.todTime = gpm.todSky.gameObject.AddComponent<TOD_Time>();
		gpm.detailAreas = new[] { Obj("DetailArea") };
		Obj("Details", gpm.detailAreas[0]);
		gpm.trafficSpawnerObject = Obj("TrafficSpawner");
		gpm.trafficSpawnerObject.AddComponent<TSTrafficSpawner>().TrafficCarsParent = Obj("TrafficCars").transform;
		gpm.disableTerrainZone = Obj("DisableTerrainZone", gpm.gameObject);
		Obj("NightLights").tag = "no";

		mc.gamePlayParent = Obj("GamePlayParent", mc.gameObject);
		mc.checkpointCollider = Obj("CheckpointCollider", mc.gameObject);
		mc.tuningShopMapCursor = Obj("TuningShopMapCursor", mc.gameObject);
		mc.tuningShopMiniMapCursor = Obj("TuningShopMiniMapCursor", mc.gameObject);
		mc.carShopTriggerParent = At(Obj("CarShopTrigger"), 60, 90);
		foreach (string window in new[] { "timeisupParent", "streetShowFinishParent", "driftFinishedParent" })
		{
			GameObject g = Obj(window, mc.gameObject, false);
			g.AddComponent<UIPanel>();
			g.AddComponent<TweenScale>();
			g.AddComponent<TweenAlpha>();
			typeof(MenuController).GetField(window).SetValue(mc, g);
		}
		mc.allButtons = new[] { "LeftArrow", "RightArrow", "BrakeButton", "HandBrakeButton", "NOSButton", "RepairButton" }.Select(n => Add<UIButton>(n)).ToArray();
		mc.allButtons[0].gameObject.AddComponent<ArrowsControlButton>().left = true;
		mc.allButtons[1].gameObject.AddComponent<ArrowsControlButton>().right = true;
		mc.allButtons[2].gameObject.AddComponent<BrakeButtonForLight>();
		mc.allButtons[3].gameObject.AddComponent<HandBrakeButton>();
		mc.allButtons[4].gameObject.AddComponent<NOSButton>();
		mc.allButtons[5].gameObject.AddComponent<RepairButton>();

		Add<DiamondProperties>("Diamond").diamondID = "7";
		ItemProperties item = Add<ItemProperties>("Item");
		item.itemType = "Rim";
		item.itemID = "3";
		Add<ShopIconSpawner>("ShopIcon").iconNameToSpawn = "TuningShopIcon";

		Add<HammerMover>("Hammer").rotateZ = 60;
		PlatformMover platform = Add<PlatformMover>("Platform");
		platform.moveDistance = new Vector3(0, 4, 0);
		platform.movingTime = 2;
		RigidbodyRotator rotator = Add<RigidbodyRotator>("Rotator");
		rotator.rb = rotator.gameObject.AddComponent<Rigidbody>();
		rotator.velocity = new Vector3(0, 90, 0);
		SpeedBooster booster = Add<SpeedBooster>("Booster");
		booster.carRigidbody = booster.gameObject.AddComponent<Rigidbody>();
		Add<InstantiatorAwake>("Instantiator").prefab = Resources.Load<GameObject>("Misc/Ramp");
		LayerEditor layers = Add<LayerEditor>("LayerEditor");
		layers.layerNo = 9;
		Obj("LayerChild", layers.gameObject);
		MeshShadowEditor shadows = Add<MeshShadowEditor>("ShadowEditor");
		shadows.editCastingShadows = shadows.editReceivingShadows = true;
		Add<MeshRenderer>("ShadowMesh", shadows.gameObject);
		Private(Add<TimedDestroyer>("TimedDestroyer"), 2f);
		Private(Add<TimedDestroyerMultiple>("TimedDestroyerMultiple"), 3f);
		StartAlphaFaderUpdate fader = Add<StartAlphaFaderUpdate>("Fader");
		fader.duration = 1;
		fader.gameObject.AddComponent<UIWidget>();
		SliderDecreaseValueOverTime drain = Add<SliderDecreaseValueOverTime>("DrainingSlider");
		drain.slider = drain.gameObject.AddComponent<UISlider>();
		Add<IRDSSpeedLimits>("SpeedLimit");
	}

	static void Private(Component c, float time) { c.GetType().GetField("time", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(c, time); }

	static void TuningShop()
	{
		Add<PerformanceManager>("PerformanceManager").carPosition = Obj("CarPosition");
		TuningManager tm = Add<TuningManager>("TuningManager");
		tm.currentMetalPrice = 1000;
		tm.mainButtons = new[] { "Paint", "Rims", "Body", "Performance" }.Select(n => Obj(n, tm.gameObject)).ToArray();
		tm.mainButtonLabel = Add<UILabel>("MainButtonLabel", tm.gameObject);
		tm.partTitleLabel = Add<UILabel>("PartTitleLabel", tm.gameObject);
		tm.costLabel = Add<UILabel>("CostLabel", tm.gameObject);
		tm.currentShowingButtons = new[] { "Hood", "FrontBumper", "Spoiler" }.Select(n => Add<BodyPartsButton>(n + "Button", tm.gameObject)).Select(b => { b.partsNameLocal = b.name.Replace("Button", ""); return b.gameObject; }).ToArray();
		foreach (bool up in new[] { true, false })
		{
			TuningMainArrowsButton arrow = Add<TuningMainArrowsButton>(up ? "MainRightArrow" : "MainLeftArrow");
			arrow.right = up;
			arrow.tm = tm;
			PartSelector selector = Add<PartSelector>(up ? "PartUp" : "PartDown");
			selector.arrayUp = up;
			selector.arrayDown = !up;
			selector.tuningManager = tm;
		}
		Add<SelectTuningButton>("SelectTuningButton").tuningManager = tm;

		GameObject setters = Obj("ColorSetters");
		TuningColorSetter full = Setter(setters, "FullBodyPaint", "fullBody"), windows = Setter(setters, "WindowsPaint", "windows");
		UISlider softness = Add<UISlider>("SoftnessSlider");
		tm.softnessSlider = softness.gameObject;
		softness.gameObject.AddComponent<ColorSoftnessSetter>().tcs = full;
		tm.softnessPercentage = softness.gameObject.AddComponent<SliderPercentage>();
		tm.softnessPercentage.label = Add<UILabel>("SoftnessLabel", softness.gameObject);
		softness.gameObject.AddComponent<SoftnessSliderButton>().tm = tm;
		softness.onChange.Add(new EventDelegate(softness.GetComponent<ColorSoftnessSetter>().UpdateValue));
		softness.onChange.Add(new EventDelegate(tm.softnessPercentage.UpdateLabel));
		UISlider transparency = Add<UISlider>("TransparencySlider");
		WindowTransparencySetter transparencySetter = transparency.gameObject.AddComponent<WindowTransparencySetter>();
		transparencySetter.tcs = windows;
		transparency.gameObject.AddComponent<TransparencySliderButton>().tm = tm;
		transparency.onChange.Add(new EventDelegate(transparencySetter.UpdateTransparencyValue));
		MetallicButton metallic = Add<MetallicButton>("MetallicButton");
		metallic.tcs = Setter(setters, "MetallicPaint", "metallicFull");
		metallic.metallicColor = new Color(0.55f, 0.57f, 0.6f);
		metallic.metallic = 0.9f;
		metallic.priceMultiplier = 2;
		metallic.tm = tm;
	}

	static TuningColorSetter Setter(GameObject parent, string name, string paintingType)
	{
		TuningColorSetter setter = Add<TuningColorSetter>(name, parent);
		setter.paintingType = paintingType;
		return setter;
	}
}
