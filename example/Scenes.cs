// The scenes' root objects, as the Unity scenes hold them, and the server stand-ins the game talks to.
using Servers;
using StandIn;
using UnityEngine;

public static class Scenes
{
	public static Accounts accounts;
	public static LoginServer loginServer;
	public static GameServer gameServer;

	// Starts both stand-ins on this machine and points the game at them: the OFFLINE_* hosts, or the
	// LOGIN_HOST / GAME_HOST environment settings (another 127.0.0.1 port).
	public static void StartServers()
	{
		if (gameServer != null)
			return;
		string loginHost = System.Environment.GetEnvironmentVariable("LOGIN_HOST") ?? HttpMsgHandler.OFFLINE_LOGIN_HOST;
		string gameHost = System.Environment.GetEnvironmentVariable("GAME_HOST") ?? HttpMsgHandler.OFFLINE_GAME_HOST;
		accounts = new Accounts();
		loginServer = new LoginServer(accounts);
		gameServer = new GameServer(accounts);
		loginServer.Start(loginHost);
		gameServer.Start(gameHost);
		HttpMsgHandler.SetLoginServer(loginHost);
		HttpMsgHandler.SetGameServer(gameHost);
	}

	public static void StopServers()
	{
		loginServer.Stop();
		gameServer.Stop();
	}

	public static void Register()
	{
		Host.RegisterScene("Menu", BuildMenu);
		Host.RegisterScene("Game", GameScene.Build);
		Host.RegisterScene("LoadingBar", BuildLoadingBar);
		Host.RegisterScene("DemoMainScene", BuildMainMenu);
	}

	// An inactive child with component T; the caller activates the root once its fields are set, as a
	// loaded scene runs Awake and OnEnable with its fields already in place.
	public static T Child<T>(GameObject parent, string name) where T : Component
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent.transform;
		return go.AddComponent<T>();
	}

	// A copy of a view that holds a part of the scene, under parent (or at the root), named as the view.
	static GameObject View(GameObject parent, string path)
	{
		GameObject prefab = (GameObject)Resources.Load(path);
		GameObject go = (GameObject)Object.Instantiate(prefab);
		go.name = prefab.name;
		if (parent != null)
			go.transform.parent = parent.transform;
		return go;
	}

	// The background music, as each scene holds it: one sound, started at once.
	public static void Music()
	{
		GameObject go = new GameObject("BackGroundSound");
		go.SetActive(false);
		go.AddComponent<BackGroundSoundManager>().m_sounds = new StSound[] { new StSound { startDelay = 0 } };
		go.SetActive(true);
	}

	static void BuildMenu()
	{
		new GameObject("InitInstance").AddComponent<InitInstance>();
		View(null, "Prefab/UI/Menu/LoginUI");
	}

	static void BuildLoadingBar()
	{
		GameObject root = new GameObject("LoadingBar");
		root.SetActive(false);
		LoadingScene loading = root.AddComponent<LoadingScene>();
		loading.loadingbar = Child<UIProgressBar>(root, "Bar");
		loading.Tips = Child<UILabel>(root, "Tips");
		loading.loadingTexture = Child<UITexture>(root, "Texture");
		loading.uiRoot = root.transform;
		loading.cam = Child<UICamera>(root, "Camera");
		root.SetActive(true);
	}

	// The main city: its UI root with the menu and its buttons (a view), the money bar and the hero stage, the
	// dungeon map with one stage icon per normal stage of the dungeon table and its panel (a view), the quality
	// switch's effects and the music.
	static void BuildMainMenu()
	{
		GameObject ui = new GameObject("UI Root");
		ui.SetActive(false);
		ui.AddComponent<UIManager>();
		Child<UICamera>(ui, "Camera").gameObject.AddComponent<Camera>();
		Child<PlayerUI>(ui, "PlayerUI").gameObject.AddComponent<BoxCollider>();
		MainMenuManager menu = View(ui, "Prefab/UI/MainCity/MainMenu").GetComponent<MainMenuManager>();
		menu.btnGM.GetComponent<OpenGM>().GM = (GameObject)Resources.Load(UIManager.ViewPath + "GM");
		UICurrencyManager money = Child<UICurrencyManager>(ui, "Money");
		money.labGold = Child<UILabel>(money.gameObject, "Gold");
		money.labDiamond = Child<UILabel>(money.gameObject, "Diamond");
		money.rightPart = Child<Transform>(money.gameObject, "Right").gameObject;
		// The account windows, kept by their own manager under a panel of its own.
		AccountManager accounts = Child<AccountManager>(ui, "AccountManager");
		accounts.Parent = Child<UIPanel>(ui, "AccountRoot");
		accounts.UIPrefabs = new Transform[4];
		string[] accountViews = { "Account", "AccountLogin", "AccountRules", "AccountUnlock" };
		for (int i = 0; i < accountViews.Length; i++)
			accounts.UIPrefabs[i] = ((GameObject)Resources.Load(UIManager.ViewPath + accountViews[i])).transform;
		GeneralShowUI show = Child<GeneralShowUI>(ui, "GeneralShow");
		show.sceneGameObj = Child<Transform>(show.gameObject, "Scene").gameObject;
		show.bk = Child<Transform>(show.gameObject, "Back").gameObject;

		UIDungeonInfo info = Child<UIDungeonInfo>(ui, "DungeonInfo");
		info.dungeonName = Child<UILabel>(info.gameObject, "Name");
		info.desc = Child<UILabel>(info.gameObject, "Desc");
		info.energy = Child<UILabel>(info.gameObject, "Energy");
		for (int i = 0; i < 3; i++)
			info.starLst.Add(Child<UISprite>(info.gameObject, "Star" + i).gameObject);
		Child<UIButton>(info.gameObject, "Fight").onClick.Add(new EventDelegate(info, "OnBtnFight"));
		Child<UIButton>(info.gameObject, "Close").onClick.Add(new EventDelegate(info, "Hide"));
		info.gameObject.SetActive(false);

		GameObject mapObj = new GameObject("Map");
		mapObj.SetActive(false);
		UIDungeonMap3D map = mapObj.AddComponent<UIDungeonMap3D>();
		map.m_uiDungeonInfo = info;
		map.mapCamera = Child<CamScroll>(mapObj, "MapCamera");
		map.mapCamera.myCamera = map.mapCamera.gameObject.AddComponent<Camera>();
		map.mapCamera.uiMapCover = Child<Transform>(ui, "MapCover").gameObject;
		map.curDungeonBackEf = Child<Transform>(mapObj, "BackEf");
		map.curDungeonFrontEf = Child<Transform>(mapObj, "FrontEf");
		map.curDungeonTxt = Child<MeshRenderer>(mapObj, "Txt").transform;
		map.prfbFirstPassAward = Child<Transform>(Child<Transform>(ui, "FirstPassAwards").gameObject, "FirstPassAward");
		Child<UIFirstPassAward>(map.prfbFirstPassAward.gameObject, "Award").label = Child<UILabel>(map.prfbFirstPassAward.gameObject, "Label");
		map.prfbSpecialBase = Child<Transform>(mapObj, "SpecialBase");
		map.m_root = Child<Transform>(mapObj, "Stages");
		foreach (int id in StaticDungeon.Instance().allID)
		{
			if (StaticDungeon.Instance().getInt(id, "type") != 1)
				continue;
			GameObject stage = Child<Transform>(map.m_root.gameObject, id.ToString()).gameObject;
			stage.AddComponent<SphereCollider>();
			stage.AddComponent<Icon_Stage>();
		}
		GameScene.Set(map, "uiDungeonMng", View(ui, "Prefab/UI/MainCity/DungeonPanel").GetComponent<UIDungeonManager>());
		new GameObject("LevelSetting").AddComponent<LevelSetting>().highQualityObjs = new GameObject[] { map.curDungeonBackEf.gameObject, map.curDungeonFrontEf.gameObject };
		Music();
		menu.mapObj = mapObj;
		mapObj.SetActive(true);
		ui.SetActive(true);
	}
}
