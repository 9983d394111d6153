// The game's scenes, built in code from the game's scripts: the fewest objects, components and
// field values those scripts need, registered by name in build order. Clips, sprites and
// textures are blank placeholders.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

static class Scenes
{
	/// <summary>
	/// Each name maps to a builder. Menu reuses the main menu, and LevelEditor and LEVEL_USERS
	/// share Editor, with only the first getting the tutorial.
	/// </summary>
	public static void Register()
	{
		Host.Register("MainMenu", MainMenu);
		Host.Register("Menu", MainMenu);
		Host.Register("Loading", Loading);
		Host.Register("InGameNew", InGameNew);
		Host.Register("LevelEditor", () => Editor(true));
		Host.Register("LEVEL_USERS", () => Editor(false));
		Host.Register("Menu_OLD", MenuOld);
		Host.Register("NormalLevelcomplete", NormalLevelcomplete);
	}

	/// <summary>
	/// The parent is set before localPosition, so x, y and z are relative to the parent, or world
	/// positions when it is null. The active flag is applied last.
	/// </summary>
	static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0, bool active = true)
	{
		GameObject g = new GameObject(name);
		if (parent) g.transform.parent = parent.transform;
		g.transform.localPosition = new Vector3(x, y, z);
		g.SetActive(active);
		return g;
	}

	/// <summary>
	/// Makes a child at the parent's origin and returns the added component rather than its object.
	/// </summary>
	static T Add<T>(string name, GameObject parent = null, bool active = true) where T : Component, new()
	{
		return Obj(name, parent, active: active).AddComponent<T>();
	}

	/// <summary>
	/// Names are numbered from 1: Objs("Star", 3, p) makes Star1, Star2 and Star3 under p.
	/// </summary>
	static GameObject[] Objs(string name, int count, GameObject parent)
	{
		return Enumerable.Range(1, count).Select(i => Obj(name + i, parent)).ToArray();
	}

	/// <summary>
	/// Makes blank clips named clip1 up to clipN.
	/// </summary>
	static AudioClip[] Clips(int count)
	{
		return Enumerable.Range(1, count).Select(i => new AudioClip { name = "clip" + i }).ToArray();
	}

	/// <summary>
	/// Returns the object rather than the AudioSource, since the SoundManager sound fields it fills
	/// take GameObjects.
	/// </summary>
	static GameObject Sound(string name, GameObject parent = null)
	{
		return Add<AudioSource>(name, parent).gameObject;
	}

	/// <summary>
	/// A page is a root object named after its type, and it starts inactive unless asked otherwise.
	/// </summary>
	static T Page<T>(bool active = false) where T : Component, new()
	{
		return Add<T>(typeof(T).Name, active: active);
	}

	static void MainMenu()
	{
		SoundManager sound = Add<SoundManager>("SoundManager");
		GameObject s = sound.gameObject;
		sound.MUSICSOURCE = new[] { Add<AudioSource>("MUSICSOURCE", s) };
		sound.bg_music_clip = Clips(2);
		sound.Bangsound = Sound("Bangsound", s);
		sound.Bikeraisesound = Sound("Bikeraisesound", s);
		sound.Bikeidlesound = Sound("Bikeidlesound", s);
		sound.Watersplashsound = Sound("Watersplashsound", s);
		sound.Watersound = Sound("Watersound", s);
		sound.Btnsound = Sound("Btnsound", s);
		Add<BackNavController>("BackNavController");
		Add<SwipeControl>("SwipeControl");

		// The menu camera sits at z -40, and cam is also handed to ObjectOrbitRotator below.
		GameObject camera = Obj("Camera", z: -40);
		Camera cam = camera.AddComponent<Camera>();

		GameObject menuSet = Obj("Menu_Set");
		Menu_BikeMaster menu = Add<Menu_BikeMaster>("Menu_BikeMaster", menuSet);
		GameObject m = menu.gameObject;
		// menuSet is both the menu's parent and its menuSet field, and BS_Menu gets it again as
		// Menu_Set.
		menu.menuSet = menuSet;
		menu.mask = Obj("mask", m);
		menu.title = Obj("title", m, 0, 300);
		menu.playBtn = Obj("playBtn", m, 0, 50);
		// The Image matters to the console player: a click on an object whose Image has
		// raycastTarget off is pressed without the object.
		menu.playBtn.AddComponent<Image>();
		menu.playBtn.AddComponent<OnMouseDowns>();
		menu.settingsBtn = Obj("settingsBtn", m, 0, -50);
		menu.settingsBtn.AddComponent<Image>();
		menu.mgBtn = Obj("mgBtn", m, 0, -150);
		menu.lvlSelection = Page<LevelSelection_BikeMaster>();
		menu.settingsRef = Page<Settings_BikeMaster>();
		menu.userLevelsScriptRef = Page<UserLevels_BM>();
		menu.selectWorldRef = Page<SelectWorld_BM>();
		menu.selectMultiPlayerWorldRef = Page<SelectMultiPlayerWorld>();
		// The store page hangs off the multiplayer world page, not off the menu.
		menu.selectMultiPlayerWorldRef.storePageRef = Page<StorePage_BM>();
		menu.DailyBonusPage = Obj("DailyBonusPage");

		GameObject worlds = Obj("All_Worlds");
		Add<WolrdSelection>("WolrdSelection", worlds);
		// Builds five worlds, World_1 to World_5, at x 10 to 50 under All_Worlds, each with a lock
		// object and a Stars TextMesh.
		for (int i = 1; i <= 5; i++)
		{
			GameObject world = Obj("World_" + i, worlds, i * 10);
			world.AddComponent<selectingWorld>();
			Obj("Lock_N_Unlock", world);
			Add<TextMesh>("Stars", world);
		}

		GameObject levelsWater = Obj("Levels_water");
		GameObject levelsUi = Obj("All_levels_Ui", levelsWater);
		// Makes one button per level up to BS_Menu.totallevels, with clevel matching the 1-based
		// number in its name, and each with three stars and a lock.
		for (int i = 1; i <= BS_Menu.totallevels; i++)
		{
			LoadLevel level = Add<LoadLevel>("Level_" + i, levelsUi);
			level.clevel = i;
			Objs("Star", 3, level.gameObject);
			Obj("Lock_N_Unlock", level.gameObject);
		}
		// The picker sits beside the level buttons under Levels_water and keeps a link back to the
		// menu.
		LevelSelection picker = Add<LevelSelection>("LevelSelection", levelsWater);
		picker.menuScriptRef = menu;
		Add<OnMouseDowns>("Wrld_Back", picker.gameObject);

		GameObject stage = Obj("Upgrade_Stage");
		UpgradePage_BikeMaster upgrade = Add<UpgradePage_BikeMaster>("UpgradePage_BikeMaster", stage);
		foreach (string button in new[] { "Ride", "Next_Bike", "Prev_Bike" }) Add<OnMouseDowns>(button, upgrade.gameObject);
		UpgradeController_BM bikes = Add<UpgradeController_BM>("UpgradeController_BM", stage);
		// Makes three bikes, and the two lines after this hide all but Bike1.
		bikes.bikes = Objs("Bike", 3, bikes.gameObject);
		bikes.bikes[1].SetActive(false);
		bikes.bikes[2].SetActive(false);
		MenuCharacterOutFit rider = Add<MenuCharacterOutFit>("MenuCharacterOutFit", stage);
		rider.helmetModels = Objs("Helmet", 3, rider.gameObject);
		rider.jacketModels = Objs("Jacket", 3, rider.gameObject);
		rider.trouserModels = Objs("Trouser", 3, rider.gameObject);
		OutFitSelection outfit = Add<OutFitSelection>("OutFitSelection", stage);
		GameObject o = outfit.gameObject;
		outfit.totalPrice = Add<Text>("totalPrice", o);
		outfit.confirmationPopUp = Obj("confirmationPopUp", o);
		// Tabs and outlines are in the same order, helmet, jacket, trouser, so one index selects
		// both.
		outfit.allOutFitsObjects = new[] { Obj("HelmetTab", o), Obj("JacketTab", o), Obj("TrouserTab", o) };
		outfit.allOutFitsObjectOutlines = new[] { Obj("HelmetOutline", o), Obj("JacketOutline", o), Obj("TrouserOutline", o) };
		outfit.itemPriceTxt = Add<Text>("itemPriceTxt", o);
		outfit.pricePatch = Obj("pricePatch", o);
		// Prices line up with the three models of each kind, and the first of each is free.
		outfit.helmetPrice = new[] { 0, 200, 400 };
		outfit.jacketPrice = new[] { 0, 300, 600 };
		outfit.trouserPrice = new[] { 0, 250, 500 };

		GameObject camPoint = Obj("CamPoint");
		Obj("BIKE OBJECT", camPoint);
		ObjectOrbitRotator orbit = Add<ObjectOrbitRotator>("ObjectOrbitRotator");
		orbit.CamPoint = camPoint;
		orbit.Cam = cam;

		// BS_Menu gets the objects built above. The camera points made with no parent hold world
		// positions, such as LsCamPosi at (0, 5, -20).
		BS_Menu bs = Add<BS_Menu>("BS_Menu");
		bs.Camera = camera;
		bs.Water_heavy = Add<ParticleEmitter>("Water_heavy").gameObject;
		bs.Pipe_Water = Obj("Pipe_Water");
		bs.Menu_Bike = Obj("Menu_Bike");
		bs.Anim_bike = Obj("Anim_bike");
		bs.All_levels_Ui = levelsUi;
		bs.Levels_water = levelsWater;
		bs.All_Worlds = worlds;
		bs.Menu_Set = menuSet;
		bs.Upgrade_Stage = stage;
		bs.camPose = Obj("camPose", z: -10).transform;
		bs.MenuPosi = Obj("MenuPosi", z: -8);
		bs.LsCamPosi = Obj("LsCamPosi", null, 0, 5, -20);
		bs.UPCamPosi = Obj("UPCamPosi", null, 10, 2, -6);
		bs.World_posi = Obj("World_posi", null, 0, 10, -30);
		bs.upgradeScriptRef = upgrade;
		bs.MenuReff = menu;
		// The total star text is parented to All_Worlds beside the five worlds.
		bs.TotalStarCount = Add<TextMesh>("TotalStarCount", worlds);
		// Its Start opens a page through Menu_BikeMaster.instance when startwithPage is 2 or 3.
		Add<AllMenuController_BikeMaster>("AllMenuController_BikeMaster");
	}

	static void Loading()
	{
		// LoadingCs loads LoadingCs.nextlevel on Start, so that field must be set before this
		// scene is loaded.
		Add<LoadingCs>("LoadingCs");
		NewLoading bar = Add<NewLoading>("NewLoading");
		bar.LoadingBar = Add<Image>("LoadingBar", bar.gameObject);
	}

	/// <summary>
	/// Shared by InGameNew and both editor scenes. The clip lists hold 2 music, 2, 8 and 2 blank
	/// clips, and SOURCE3 gets none.
	/// </summary>
	static SoundManager LevelSounds()
	{
		SoundManager sound = Add<SoundManager>("SoundManager");
		GameObject s = sound.gameObject;
		sound.MUSICSOURCE = new[] { Add<AudioSource>("MUSICSOURCE", s) };
		sound.SORUCE1 = Add<AudioSource>("SORUCE1", s);
		sound.SOURCE2 = Add<AudioSource>("SOURCE2", s);
		sound.SOURCE3 = Add<AudioSource>("SOURCE3", s);
		sound.SOURCE4 = Add<AudioSource>("SOURCE4", s);
		sound.Bikesoundsource = Add<AudioSource>("Bikesoundsource", s);
		sound.Ambiencesound = Add<AudioSource>("Ambiencesound", s);
		sound.Bgsource = Add<AudioSource>("Bgsource", s);
		sound.bg_music_clip = Clips(2);
		sound.source1clips = Clips(2);
		sound.source2clips = Clips(8);
		sound.source4clips = Clips(2);
		// cheerSound is its own root object, not a SoundManager field.
		Sound("cheerSound");
		Add<BackNavController>("BackNavController");
		Add<AdManager>("AdManager");
		// Audiomanger.Levelfailsound plays the AudioSource on its own object, which is why one is
		// added here.
		Add<Audiomanger>("Audiomanger").gameObject.AddComponent<AudioSource>();
		GameEffectsControler effects = Add<GameEffectsControler>("GameEffectsControler");
		// Effect objects come from Host.Prefab by name: one win effect and three end effects.
		effects.particleSystems = new[] { Host.Prefab("WinEffect") };
		effects.EndParticleEffects = new[] { Host.Prefab("EndEffect1"), Host.Prefab("EndEffect2"), Host.Prefab("EndEffect3") };
		// Only the name is given; the object gets no components.
		Obj("UICamera(Controls)(Clone)");
		return sound;
	}

	/// <summary>
	/// Makes Text components named name1 to nameN under the parent.
	/// </summary>
	static Text[] Texts(string name, int count, GameObject parent)
	{
		return Enumerable.Range(1, count).Select(i => Add<Text>(name + i, parent)).ToArray();
	}

	static LevelComplte_BikeMaster LevelCompletePanel()
	{
		// Level panels start inactive. The stars and level stars are three each, named Star1 to
		// Star3 and Lv_star1 to Lv_star3.
		LevelComplte_BikeMaster panel = Add<LevelComplte_BikeMaster>("LevelComplte_BikeMaster", active: false);
		GameObject p = panel.gameObject;
		panel.stars = Objs("Star", 3, p);
		panel.Lv_stars = Objs("Lv_star", 3, p);
		panel.objectsType6 = new[] { Obj("Badge", p) };
		panel.textToShow = Add<Text>("textToShow", p);
		panel.timeTxt = Add<Text>("timeTxt", p);
		panel.canShare = Add<Toggle>("canShare", p);
		panel.NextBtn = Obj("NextBtn", p);
		panel.RetryBtn = Obj("RetryBtn", p);
		panel.HomeBtn = Obj("HomeBtn", p);
		return panel;
	}

	static LevelFail_BikeMaster LevelFailPanel()
	{
		// Starts inactive with one fail board, one button group and a text.
		LevelFail_BikeMaster panel = Add<LevelFail_BikeMaster>("LevelFail_BikeMaster", active: false);
		panel.objectsType1 = new[] { Obj("FailBoard", panel.gameObject) };
		panel.objectsType2 = new[] { Obj("FailButtons", panel.gameObject) };
		panel.textToShow = Add<Text>("textToShow", panel.gameObject);
		return panel;
	}

	static Pause_BikeMaster PausePanel()
	{
		// Starts inactive, with its buttons and shade each in a one-element array.
		Pause_BikeMaster panel = Add<Pause_BikeMaster>("Pause_BikeMaster", active: false);
		panel.objectsType1 = new[] { Obj("PauseButtons", panel.gameObject) };
		panel.objectsType2 = new[] { Obj("PauseShade", panel.gameObject) };
		return panel;
	}

	static GameObject Bike()
	{
		// The continue panel starts inactive with its fill bar image, and it is linked to the
		// bike.
		SavePointPanel continuePanel = Add<SavePointPanel>("SavePointPanel", active: false);
		continuePanel.fillBar = Add<Image>("fillBar", continuePanel.gameObject);
		RBike bike = Add<RBike>("Bike");
		bike.savePointPanel = continuePanel;
		// Checktriggeraction reacts only to a collider named BikeCollisionBody, so these names
		// must stay as they are.
		foreach (string part in new[] { "BikeCollisionBody", "coll_front_wheel", "coll_rear_wheel" }) Add<Collider2D>(part, bike.gameObject);
		return bike.gameObject;
	}

	static T Trigger<T>(string name, GameObject parent = null, float x = 0) where T : Component, new()
	{
		// x is local to the parent, and every trigger gets a BoxCollider2D beside its component.
		T trigger = Obj(name, parent, x).AddComponent<T>();
		trigger.gameObject.AddComponent<BoxCollider2D>();
		return trigger;
	}

	static void InGameNew()
	{
		LevelSounds();
		Add<Timer>("Timer");
		GameController game = Add<GameController>("GameController");
		// The complete, fail and pause panels come from the same builders the editor uses.
		game.lvlCompleteScriptRef = LevelCompletePanel();
		game.levelFailRef = LevelFailPanel();
		game.pauseScriptRef = PausePanel();
		game.GameOver = Obj("GameOver", active: false);
		game.summaryTxts = Texts("summaryTxt", 3, game.gameObject);
		RateUs_BM rate = Add<RateUs_BM>("RateUs_BM", active: false);
		rate.messageText = Add<Text>("messageText", rate.gameObject);
		game.RateusReff = rate;
		MultiPlayerFinish race = Add<MultiPlayerFinish>("MultiPlayerFinish", active: false);
		GameObject r = race.gameObject;
		race.storePageRef = Page<StorePage_BM>();
		race.objectsType1 = new[] { Obj("ResultBoard", r) };
		race.objectsType2 = new[] { Obj("ResultButtons", r) };
		// The third group is an empty array, not null.
		race.objectsType3 = new GameObject[0];
		race.PlayerText = Add<Text>("PlayerText", r);
		race.OpponentText = Add<Text>("OpponentText", r);
		race.CoinsText = Add<Text>("CoinsText", r);
		race.Prize = Obj("Prize", r);
		Add<Text>("PrizeText", race.Prize);
		race.Player = Add<Image>("Player", Obj("PlayerPortrait", r));
		race.Opponent = Add<Image>("Opponent", Obj("OpponentPortrait", r));
		race.RematchButton = Add<Button>("RematchButton", r);
		game.multiPlayerFinishRef = race;
		// Unlike the menu pages, this page is built active.
		Page<Ingameexit>(true);

		Bike();
		Trigger<LevelFinishTrigger>("LevelFinishTrigger", x: 200);
		// The star, save point and bomb triggers sit at local 0 inside pickups at x 50, 100 and
		// 150, ahead of the finish at 200.
		Trigger<BikeTrigger>("StarTrigger", Obj("StarPickup", x: 50)).Type = BikeTrigger.triggerType.isStar;
		BikeTrigger save = Trigger<BikeTrigger>("SavePointTrigger", Obj("SavePoint", x: 100));
		save.Type = BikeTrigger.triggerType.isSavePoint;
		save.savePointLight = Add<Renderer>("savePointLight", save.gameObject);
		save.savePointLight2 = Add<Light>("savePointLight2", save.gameObject);
		save.savePointObj = Add<Animator>("savePointObj", save.gameObject).gameObject;
		// The bomb's BikeTrigger keeps its default Type.
		Trigger<BikeTrigger>("BombShape", Obj("Bomb", x: 150));

		// The lift moves along y to 5 over a time of 1, and LinkedLift refers back to it through
		// ReffObj.
		Color_Lift lift = Trigger<Color_Lift>("Color_Lift", x: 60);
		lift.Posi = "y";
		lift.EndVal = 5;
		lift.time = 1;
		Trigger<Color_Lift>("LinkedLift", x: 70).ReffObj = lift.gameObject;
		ColorPath_Rotate turner = Add<ColorPath_Rotate>("ColorPath_Rotate");
		turner.Posi = "z";
		turner.Toval = 90;
		turner.time = 1;
		// This trigger refers to the rotator, which turns about z to 90 over a time of 1.
		Trigger<Color_Obj_Trigger>("Color_Obj_Trigger", x: 80).Refobj = turner.gameObject;
		Color_Obj_Trigger roller = Trigger<Color_Obj_Trigger>("RollerTrigger", x: 90);
		roller.isRoller = true;
		// The roller trigger's object has a Rigidbody2D.
		roller.Refobj = Add<Rigidbody2D>("Roller").gameObject;

		// Movers sits at (120, 10). When the bike enters, Checktriggeraction sends Startnow to
		// every child of Movers, itself included, but not to the path, Ping or Rotateobj, which
		// are at the root.
		GameObject movers = Obj("Movers", x: 120, y: 10);
		Trigger<Checktriggeraction>("Checktriggeraction", movers);
		iTweenPath path = Add<iTweenPath>("MoverPath");
		// The path name matches the Pathstring given to Moveinpath below, and its two nodes lie 4
		// apart at height 2.
		path.pathName = "MoverPath";
		path.nodes = new[] { new Vector3(0, 2, 0), new Vector3(4, 2, 0) };
		Add<Moveinpath>("Moveinpath", movers).Pathstring = "MoverPath";
		Moveinpath lifter = Add<Moveinpath>("LiftMover", movers);
		lifter.Ismove = true;
		lifter.Timetofinish = 1;
		// Pointmove has no parent, so (130, 3) is a world position. Movepos holds two zero
		// vectors.
		lifter.Pointmove = Obj("Pointmove", null, 130, 3);
		lifter.Movepos = new Vector3[2];
		Simplemove slider = Add<Simplemove>("Simplemove", movers);
		slider.Valuetomove = 6;
		Rotatobjectto rotator = Add<Rotatobjectto>("Rotatobjectto", movers);
		rotator.Anglevalue = 45;
		rotator.Timetofinish = 1;
		Ping ping = Add<Ping>("Ping");
		ping.Value = 2;
		Rotateobj spinner = Add<Rotateobj>("Rotateobj");
		spinner.Isrotate = true;
		spinner.Value = 1;
		spinner.Timetofinish = 4;

		Add<capture>("capture");
		// The first slot of showphotos' Image array gets a root Image object.
		Add<showphotos>("showphotos").Image[0] = Add<Image>("Image");
	}

	static void Editor(bool tutorial)
	{
		LevelSounds();
		// Uses the same panels as InGameNew, though the fail panel field is named lvlFialScriptRef
		// here.
		LevelEditorController editor = Add<LevelEditorController>("LevelEditorController");
		editor.lvlCompleteScriptRef = LevelCompletePanel();
		editor.lvlFialScriptRef = LevelFailPanel();
		editor.pauseScriptRef = PausePanel();
		editor.GameOver = Obj("GameOver", active: false);
		editor.summaryTxts = Texts("summaryTxt", 3, editor.gameObject);
		publishPop_BM publish = Add<publishPop_BM>("publishPop_BM", active: false);
		publish.codeText = Add<Text>("codeText", publish.gameObject);
		editor.publishScriptRef = publish;
		// The edit view starts hidden, and MainView.gotoEditScene turns it on.
		Add<MainView>("MainView").editView = Obj("editView", active: false);
		// LevelParser.saveToServer writes one line per LevelObject under it, name then position,
		// so this level saves Ramp, Loop and Bomb.
		LevelParser level = Add<LevelParser>("LevelParser");
		level.loadingscreen = Obj("loadingscreen", active: false);
		// Children are made in order, so GetChild(1) is Loop, moved to (40, 5, 0), and GetChild(2)
		// is Bomb, which gets the BombShape trigger.
		foreach (string part in new[] { "Ramp", "Loop", "Bomb" }) Add<LevelObject>(part, level.gameObject);
		level.transform.GetChild(1).localPosition = new Vector3(40, 5, 0);
		Trigger<BikeTrigger>("BombShape", level.transform.GetChild(2).gameObject);
		Bike();
		// The finish trigger is flagged as the editor's.
		Trigger<LevelFinishTrigger>("LevelFinishTrigger", x: 200).isEditor = true;
		// LEVEL_USERS ends here, without the tutorial.
		if (!tutorial) return;

		Tutorialhelp help = Add<Tutorialhelp>("Tutorialhelp");
		GameObject t = help.gameObject;
		help.Objlistpar = Obj("Objlistpar", t);
		// Makes two InventoryObj buttons and one ThemeObj button under Objlistpar.
		foreach (string item in new[] { "InventoryObj", "InventoryObj", "ThemeObj" }) Add<Button>(item, help.Objlistpar);
		help.Inventorybtn = Add<Button>("Inventorybtn", t).gameObject;
		help.Themebtn = Add<Button>("Themebtn", t).gameObject;
		help.Snapbtn = Add<Button>("Snapbtn", t).gameObject;
		help.Endpointbtn = Add<Button>("Endpointbtn", t).gameObject;
		help.Startpointbtn = Add<Button>("Startpointbtn", t).gameObject;
		help.Testlevelbtn = Add<Button>("Testlevelbtn", t).gameObject;
		help.Inventorylist = Add<ScrollRect>("Inventorylist", t).gameObject;
		help.HelpHolder = Obj("HelpHolder", t);
		help.Help_images = Add<Image>("Help_images", help.HelpHolder).gameObject;
		// Makes seven blank 400 by 200 sprites, and the loop after names them hint1 to hint7.
		help.Help_images.AddComponent<TutSprite>().tutImages = Enumerable.Range(1, 7)
			.Select(i => Sprite.Create(new Texture2D(400, 200), new Rect(0, 0, 400, 200), new Vector2(0, 0))).ToArray();
		for (int i = 0; i < 7; i++) help.Help_images.GetComponent<TutSprite>().tutImages[i].name = "hint" + (i + 1);
		help.Arrow = Obj("Arrow", help.HelpHolder);
		help.okBtn = Obj("okBtn", t, active: false);
	}

	/// <summary>
	/// Makes a GUITexture object at (x, y) whose pixelInset starts at 0, 0 with the given size, 60
	/// by 40 by default. The console player clicks at the centre of its screen rect.
	/// </summary>
	static GameObject Gui(string name, GameObject parent, float x, float y, float width = 60, float height = 40)
	{
		GameObject g = Obj(name, parent, x, y);
		g.AddComponent<GUITexture>().pixelInset = new Rect(0, 0, width, height);
		return g;
	}

	/// <summary>
	/// Makes nine 64 by 64 textures, name1 to name9, so a 1-based count from 1 to 9 indexes them as
	/// count - 1.
	/// </summary>
	static Texture2D[] Textures(string name)
	{
		return Enumerable.Range(1, 9).Select(i => new Texture2D(64, 64) { name = name + i }).ToArray();
	}

	static void MenuOld()
	{
		Add<Menu_OLD>("Menu_OLD").gameObject.AddComponent<AudioSource>();
		GameObject levels = Obj("Levelselection");
		// Thirteen level buttons sit at y 0.8 with x = 0.07i - 0.05, so Level1 is at 0.02 and
		// Level13 at 0.86.
		for (int i = 1; i <= 13; i++) Gui("Level" + i, levels, 0.07f * i - 0.05f, 0.8f);
		GameObject upgrades = Obj("Upgradepage", null, 0, -1);
		string[] kinds = { "Bike", "Helmet", "Jacket", "Pack", "Paint" };
		// Nine items of each of five kinds, with x = 0.08i - 0.03 from 0.05 to 0.69 and y = 0.05 +
		// 0.08k from 0.05 to 0.37, relative to Upgradepage at y -1.
		for (int k = 0; k < kinds.Length; k++)
			for (int i = 1; i <= 9; i++) Gui(kinds[k] + i, upgrades, 0.08f * i - 0.03f, 0.05f + 0.08f * k);
		Gui("Buy", null, 0.85f, 0.9f);
		Gui("Bikedetails", null, 0.85f, 1.2f);
		Add<GUIText>("Cost");
		Add<GUIText>("Earnedcash");
		Obj("BikeBody");
		Obj("Bikeparticlepos");
		// Builds the rider's four renderers and nine textures for each, which Helmetchange picks
		// by Menu_OLD counts.
		Helmetchange rider = Add<Helmetchange>("Helmetobj");
		rider.helmet = Add<Renderer>("helmet", rider.gameObject);
		rider.jersey = Add<Renderer>("jersey", rider.gameObject);
		rider.pack = Add<Renderer>("pack", rider.gameObject);
		rider.paint = Add<Renderer>("paint", rider.gameObject);
		rider.helmets = Textures("Helmet");
		rider.jerseys = Textures("Jersey");
		rider.packs = Textures("Pack");
		rider.paints = Textures("Paint");
	}

	static void NormalLevelcomplete()
	{
		GameObject panel = Add<NormalLevelcomplete>("NormalLevelcomplete").gameObject;
		panel.AddComponent<AudioSource>();
		// parts and x line up by index, twelve each, and every part is 100 by 50 at y -0.5.
		string[] parts = { "Bg", "Box", "Moregames", "Fb", "Next", "Replay", "Coins", "Footerup", "Home", "Title", "Createnew", "LevelscoreGui" };
		float[] x = { 0, 0.2f, 0.9f, -0.5f, 0.7f, 0.5f, 0.4f, 0.6f, 0.05f, 0.8f, 0.3f, 0.1f };
		for (int i = 0; i < parts.Length; i++) Gui(parts[i], panel, x[i], -0.5f, 100, 50);
		// The score texts are root GUIText objects.
		foreach (string text in new[] { "Cash", "Scorelevel", "Totallevelscore", "Timebonus", "Flipsscore" }) Add<GUIText>(text);
	}
}
