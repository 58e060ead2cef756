// The scenes' root objects, as the Unity scenes hold them, and the server stand-ins the game talks to.
using Servers;
using StandIn;
using UnityEngine;

public static class Scenes
{
	public static Accounts accounts;
	public static LoginServer loginServer;
	public static GameServer gameServer;

	// Starts both stand-ins on this machine and points the game at them.
	public static void StartServers()
	{
		if (gameServer != null)
			return;
		accounts = new Accounts();
		loginServer = new LoginServer(accounts);
		gameServer = new GameServer(accounts);
		loginServer.Start(HttpMsgHandler.OFFLINE_LOGIN_HOST);
		gameServer.Start(HttpMsgHandler.OFFLINE_GAME_HOST);
		HttpMsgHandler.SetLoginServer(HttpMsgHandler.OFFLINE_LOGIN_HOST);
		HttpMsgHandler.SetGameServer(HttpMsgHandler.OFFLINE_GAME_HOST);
	}

	public static void StopServers()
	{
		loginServer.Stop();
		gameServer.Stop();
	}

	public static void Register()
	{
		Host.RegisterScene("Menu", BuildMenu);
	}

	// An inactive child with component T; the caller activates the root once its fields are set, as a
	// loaded scene runs Awake and OnEnable with its fields already in place.
	public static T Child<T>(GameObject parent, string name) where T : Component
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent.transform;
		return go.AddComponent<T>();
	}

	static void BuildMenu()
	{
		new GameObject("InitInstance").AddComponent<InitInstance>();
		GameObject root = new GameObject("LoginUI");
		root.SetActive(false);
		LoginUI login = root.AddComponent<LoginUI>();
		login.btns = new Transform[0];
		login.versionNumber = Child<UILabel>(root, "VersionNumber");
		login.moreGameBtn = Child<UIButton>(root, "MoreGame");
		login.exitGameBtn = Child<UIButton>(root, "ExitGame");
		login.closeGuideBtn = Child<UIToggle>(root, "CloseGuide");
		login.clearDataBtn = Child<Transform>(root, "ClearData");
		login.Version = Child<Transform>(root, "Version");
		Child<UIButton>(root, "EnterGame").onClick.Add(new EventDelegate(login, "EnterGame"));
		root.SetActive(true);
	}
}
