/*
 * Drives the login screen. Start publishes the instance, hides channel-specific buttons, fills the
 * version and help text, logs a start event, initialises the SDK, starts a guest login and
 * refreshes the version and UID labels. Most other methods are button handlers that show or hide
 * windows, and several show handlers first call hideAll so that only one of help, about and server
 * list is open. EnterGame sends the login once and picks between the loading scene and a tutorial
 * level, depending on whether guide step 0 is finished. The pause and focus callbacks freeze time
 * and sound and may reopen the account panel.
 */
using System;
using UnityEngine;

public class LoginUI : MonoBehaviour
{
	public Transform aboutInfoWindow;

	public Transform helpWindow;

	public GameObject serverListWindow;

	public UIToggle closeGuideBtn;

	public Transform clearDataBtn;

	public Transform Version;

	public Transform aboutInfoWindowForCM;

	public Transform aboutInfoWindowForCT;

	public Transform settingWindow;

	public Transform settingHelp;

	public Transform settingAbout;

	public Transform settingService;

	public UILabel settingVersion;

	public UIButton moreGameBtn;

	public UIButton exitGameBtn;

	public GameObject gameServerListBtn;

	public UILabel versionNumber;

	/// <summary>
	/// Hidden in Start unless the channel reports isYunYingShang; null entries are skipped.
	/// </summary>
	public Transform[] btns;

	public Transform pnlTips;

	[SerializeField]
	private GameObject bg;

	[SerializeField]
	private GameObject bgFree;

	[SerializeField]
	private GameObject logo;

	[SerializeField]
	private GameObject effectBg;

	[SerializeField]
	private GameObject bloom;

	[SerializeField]
	private GameObject effect;

	[SerializeField]
	private UILabel lblHelp;

	[SerializeField]
	private UILabel btnHelpConfirmText;

	[SerializeField]
	private UILabel lblVersion;

	[SerializeField]
	private UILabel lblUID;

	/// <summary>
	/// Set in Start and cleared in OnDisable. Start runs once per component, so after a disable and
	/// re-enable this stays null and RefreshInfo does nothing.
	/// </summary>
	public static LoginUI instance;

	/// <summary>
	/// Makes EnterGame one-shot. Nothing resets it, so later clicks on this instance are ignored.
	/// </summary>
	private bool clicked;

	private void Start()
	{
		LoginUI.instance = this;
		if (!ChannelMgr.GetInstance().isYunYingShang())
		{
			for (int i = 0; i < this.btns.Length; i++)
			{
				if (null != this.btns[i])
				{
					SafeGameObject.SetActiveSafe(this.btns[i].gameObject, false);
				}
			}
		}
		this.versionNumber.text = ChannelMgr.GetInstance().versionName;
		this.checkDebugBtn();
		// Reports the login screen opening, with status 1, through AndroidScript.LogEvent.
		SimpleJson.JsonObject jsonObject = new SimpleJson.JsonObject();
		jsonObject.Add("status", 1);
		AndroidScript.instance.LogEvent("startScreen", jsonObject.ToString());
		// When the help label exists, the separate version label is hidden and the help text
		// carries the version instead. The text has four lines (name, version, company, service
		// phone), each a localised title followed by its value.
		if (this.lblHelp)
		{
			SafeGameObject.SetActiveSafe(this.versionNumber.gameObject, false);
			string nameLine = TextDataManager.GetText("GAME_NAME_TITLE", null, TextDataManager.LANGUAGE.DEFAULT) + TextDataManager.GetText("GAME_NAME", null, TextDataManager.LANGUAGE.DEFAULT);
			string versionLine = TextDataManager.GetText("GAME_VERSION_TITLE", null, TextDataManager.LANGUAGE.DEFAULT) + ChannelMgr.GetInstance().versionName;
			string companyLine = TextDataManager.GetText("GAME_COMPONY_TITLE", null, TextDataManager.LANGUAGE.DEFAULT) + TextDataManager.GetText("GAME_COMPONY", null, TextDataManager.LANGUAGE.DEFAULT);
			string telephoneLine = TextDataManager.GetText("GAME_CUSTOMER_SERVICE_TELEPHONE_TITLE", null, TextDataManager.LANGUAGE.DEFAULT) + GlobalData.CUSTOMER_SERVICE_TELEPHONE;
			this.lblHelp.text = string.Concat(new string[]
			{
				nameLine,
				"\n",
				versionLine,
				"\n",
				companyLine,
				"\n",
				telephoneLine
			});
		}
		if (this.btnHelpConfirmText)
		{
			this.btnHelpConfirmText.text = TextDataManager.GetText("Tip_OK", null, TextDataManager.LANGUAGE.DEFAULT);
		}
		// Runs SDK init, then the guest login, then the label refresh. RefreshInfo depends on
		// instance having been set at the top of Start.
		this.InitI4();
		HttpMsgHandler.loginGuest();
		LoginUI.RefreshInfo();
	}

	private void InitI4()
	{
		AsManager.InitSDK();
	}

	private void Update()
	{
	}

	public void clearData()
	{
		// Deletes every saved preference through PlayerPrefsX.
		PlayerPrefsX.DeleteAll();
	}

	private void OnEnable()
	{
		GlobalFunc.InitDefaultRemoteLog();
		this.checkFuncBtn();
		// Toggled on then off, so the panel ends hidden each time the screen is enabled.
		if (this.pnlTips)
		{
			SafeGameObject.SetActiveSafe(this.pnlTips.gameObject, true);
			SafeGameObject.SetActiveSafe(this.pnlTips.gameObject, false);
		}
		// Resets the background on each enable: plain bg, logo and effects on, bgFree off.
		SafeGameObject.SetActiveSafe(this.bg, true);
		SafeGameObject.SetActiveSafe(this.bgFree, false);
		SafeGameObject.SetActiveSafe(this.logo, true);
		SafeGameObject.SetActiveSafe(this.effectBg, true);
		SafeGameObject.SetActiveSafe(this.bloom, true);
		SafeGameObject.SetActiveSafe(this.effect, true);
	}

	public void checkFuncBtn()
	{
		// The more-games and exit buttons are shown only for the CM or CT channels.
		if (ChannelMgr.GetInstance().IsCM() || ChannelMgr.GetInstance().IsCT())
		{
			SafeGameObject.SetActiveSafe(this.moreGameBtn.gameObject, true);
			SafeGameObject.SetActiveSafe(this.exitGameBtn.gameObject, true);
		}
		else
		{
			SafeGameObject.SetActiveSafe(this.moreGameBtn.gameObject, false);
			SafeGameObject.SetActiveSafe(this.exitGameBtn.gameObject, false);
		}
	}

	/// <summary>
	/// Each channel maps to its own window: CM uses aboutInfoWindow, CT uses aboutInfoWindowForCT,
	/// and every other channel uses aboutInfoWindowForCM. hideAboutInfoWindow uses the same
	/// mapping, so only the current channel's window is closed.
	/// </summary>
	public void showAboutInfoWindow()
	{
		if (ChannelMgr.GetInstance().IsCM())
		{
			this.aboutInfoWindow.gameObject.SetActive(true);
		}
		else if (ChannelMgr.GetInstance().IsCT())
		{
			this.aboutInfoWindowForCT.gameObject.SetActive(true);
		}
		else
		{
			this.aboutInfoWindowForCM.gameObject.SetActive(true);
		}
	}

	public void hideAboutInfoWindow()
	{
		if (ChannelMgr.GetInstance().IsCM())
		{
			this.aboutInfoWindow.gameObject.SetActive(false);
		}
		else if (ChannelMgr.GetInstance().IsCT())
		{
			this.aboutInfoWindowForCT.gameObject.SetActive(false);
		}
		else
		{
			this.aboutInfoWindowForCM.gameObject.SetActive(false);
		}
	}

	public void showHelpInfoWindow()
	{
		this.hideAll();
		this.helpWindow.gameObject.SetActive(true);
	}

	public void hideHelpInfoWindow()
	{
		this.helpWindow.gameObject.SetActive(false);
	}

	public void showServerceWindow()
	{
		this.hideAll();
		MonoInstancePool.getInstance<AndroidScript>(true, null).StartRedeemService();
	}

	public void showMoreGame()
	{
		this.hideAll();
		AndroidScript.instance.MoreGames();
	}

	public void showGameServerList()
	{
		this.hideAll();
		if (this.serverListWindow)
		{
			SafeGameObject.SetActiveSafe(this.serverListWindow, true);
		}
	}

	public void hideGameServerList()
	{
		if (this.serverListWindow)
		{
			SafeGameObject.SetActiveSafe(this.serverListWindow, false);
		}
	}

	/// <summary>
	/// Closes help, about and server list. hideAboutInfoWindow dereferences the channel's about
	/// window, so that window must be assigned.
	/// </summary>
	private void hideAll()
	{
		this.hideHelpInfoWindow();
		this.hideAboutInfoWindow();
		this.hideGameServerList();
	}

	public void exitGame()
	{
		MonoInstancePool.getInstance<AndroidScript>(true, null).QuitGameJudge();
	}

	public void EnterGame()
	{
		if (this.clicked)
		{
			return;
		}
		this.clicked = true;
		// The flag and the login request go out before the scene choice, so both paths send them.
		GlobalData.bLoginEnterGame = true;
		HttpMsgHandler.sendLogin();
		// If guide step 0 is finished, stores DemoMainScene as the redirect target in UserData and
		// loads LoadingBar. If not, sets up a fixed level and the main hero's second normal skill,
		// then enters the game directly.
		bool flag = MonoInstancePool.getInstance<GuideLocalData>(true, null).isFinished(0);
		if (flag)
		{
			string redirectSceneName = "DemoMainScene";
			MonoInstancePool.getInstance<UserData>(true, null).redirectSceneName = redirectSceneName;
			Application.LoadLevel("LoadingBar");
		}
		else
		{
			LevelData.SetData(399102, 1);
			HeroData mainHero = HeroManager.instance.getMainHero();
			mainHero.GetSkillManager().normalSkills[1].templateID = 400105;
			SceneCtrl.ToGame();
		}
		SimpleJson.JsonObject jsonObject = new SimpleJson.JsonObject();
		jsonObject.Add("status", 1);
		AndroidScript.instance.LogEvent("clickScreen", jsonObject.ToString());
	}

	public void setGuideState()
	{
		// A checked toggle turns the guide off and closes all guides. Unchecked only clears the
		// flag and reopens none.
		if (this.closeGuideBtn.value)
		{
			MonoInstancePool.getInstance<GuideLocalData>(true, null).closeGuide = true;
			MonoInstancePool.getInstance<GuideLocalData>(true, null).closeAllGuide();
		}
		else
		{
			MonoInstancePool.getInstance<GuideLocalData>(true, null).closeGuide = false;
		}
	}

	public void checkDebugBtn()
	{
		int closeDebug = GlobalData.closeDebug;
		// Any positive closeDebug shows the debug controls; zero or negative hides them. The
		// server-list button is optional.
		if (closeDebug > 0)
		{
			SafeGameObject.SetActiveSafe(this.closeGuideBtn.gameObject, true);
			SafeGameObject.SetActiveSafe(this.clearDataBtn.gameObject, true);
			SafeGameObject.SetActiveSafe(this.Version.gameObject, true);
			if (this.gameServerListBtn)
			{
				SafeGameObject.SetActiveSafe(this.gameServerListBtn, true);
			}
		}
		else
		{
			SafeGameObject.SetActiveSafe(this.closeGuideBtn.gameObject, false);
			SafeGameObject.SetActiveSafe(this.clearDataBtn.gameObject, false);
			SafeGameObject.SetActiveSafe(this.Version.gameObject, false);
			if (this.gameServerListBtn)
			{
				SafeGameObject.SetActiveSafe(this.gameServerListBtn, false);
			}
		}
	}

	private void OnDisable()
	{
		LoginUI.instance = null;
	}

	/// <summary>
	/// Pausing stops game time and mutes sound. Resuming restores both and, if a login was
	/// requested meanwhile, opens the account panel; the flag is cleared first, so the panel opens
	/// once. OnApplicationFocus does the same on focus changes, so both callbacks may run for one
	/// switch, and the flag keeps the panel from opening twice.
	/// </summary>
	private void OnApplicationPause(bool paused)
	{
		if (paused)
		{
			Time.timeScale = 0f;
			UserData.instance.CloseVolume();
		}
		else
		{
			Time.timeScale = 1f;
			UserData.instance.ResumeVolume();
			if (UserData.instance.needOpenLogin)
			{
				UserData.instance.needOpenLogin = false;
				AccountManager.instance.showAccount();
			}
		}
	}

	private void OnApplicationFocus(bool focus)
	{
		if (focus)
		{
			Time.timeScale = 1f;
			UserData.instance.ResumeVolume();
			if (UserData.instance.needOpenLogin)
			{
				UserData.instance.needOpenLogin = false;
				AccountManager.instance.showAccount();
			}
		}
		else
		{
			Time.timeScale = 0f;
			UserData.instance.CloseVolume();
		}
	}

	public void showSetting()
	{
		this.settingWindow.gameObject.SetActive(true);
		SafeGameObject.SetActiveSafe(this.settingVersion.gameObject, false);
	}

	/// <summary>
	/// Static entry point for other code. It does nothing while no login screen instance is set.
	/// </summary>
	public static void RefreshInfo()
	{
		if (LoginUI.instance)
		{
			LoginUI.instance.RefreshInfo2();
		}
	}

	/// <summary>
	/// Both labels are optional, and each is filled only if assigned.
	/// </summary>
	public void RefreshInfo2()
	{
		if (this.lblVersion)
		{
			this.lblVersion.text = "Version:" + ChannelMgr.GetInstance().versionName;
		}
		if (this.lblUID)
		{
			this.lblUID.text = "UID:" + UserData.instance.guid;
		}
	}
}
