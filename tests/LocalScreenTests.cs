/*
 * Drives the account, equipment, endless and mail windows through the paths the game uses to open
 * them. It checks both the visible widgets and the server's account records that those windows
 * change. Each test starts a fresh launch and, through MainCity, loads DemoMainScene. A guest
 * login comes first when a job needs a token. The helpers find a window by name, press buttons by
 * sending OnClick, and read profile integers from the server's account store under the
 * Scenes.accounts lock. Steps that wait on a server reply are polled with TestGame.StepUntil
 * instead of single frames.
 */
using System;
using System.Linq;
using StandIn;
using UnityEngine;
using Xunit;

// The account, equipment, endless and mail screens: opened as the game opens them, filled from the player's data,
// their buttons running the jobs.
public class LocalScreenTests
{
	// The main city, after a guest login through the stand-ins when the job needs the server.
	static void MainCity(bool login)
	{
		TestGame.Launch();
		if (login)
			ProtocolTests.GuestLogin();
		Host.LoadScene("DemoMainScene");
		// The host runs three steps so the scene's objects start up before a test opens a screen.
		// Any exception raised in that time fails here instead of in a later assert.
		Host.Run(3);
		Assert.Empty(Host.Exceptions);
	}

	static Transform Window(string name)
	{
		Assert.True(UIManager.instance.isActive(name));
		// A window may sit under the UIManager's transform or be one of AccountManager's panels,
		// and the ?? falls back to the panel when Find returns null. The isActive check comes
		// first, so a window that did not open fails the test by name.
		return UIManager.instance.transform.Find(name) ?? AccountManager.instance.getPanel(name);
	}

	static void Click(Transform view, string path)
	{
		// Find returning null makes the .gameObject access throw, so a wrong path fails the test
		// at the missing object.
		view.Find(path).gameObject.SendMessage("OnClick");
	}

	static void Fill(Transform login, string email, string password)
	{
		// Writes the UIInput values directly, as typing would leave them, so the Register or Login
		// handler reads them on the click.
		login.Find("Email").GetComponent<UIInput>().value = email;
		login.Find("Password").GetComponent<UIInput>().value = password;
	}

	static string Tip(UITipPanel panel)
	{
		// Visibility is asserted first, because a hidden panel can still hold the text of an
		// earlier tip.
		Assert.True(panel.gameObject.activeSelf);
		return panel.labText.text;
	}

	static int ProfileInt(Servers.Account account, GlobalDef.UserPro pro)
	{
		// Profile integers are key/value pairs keyed by the name at the enum's index in
		// UserDataDef.UserProName. First throws if the key is absent, which fails the test.
		lock (Scenes.accounts) return account.profile.intInfo.First(v => v.key == UserDataDef.UserProName[(int)pro]).value;
	}

	[Fact]
	public void RegisteringAnEmailFromTheAccountScreenBindsTheGuestToIt()
	{
		MainCity(true);
		// The guest's account is captured before registering, so a later guid that differs from
		// guest.uid shows the bind switched accounts.
		Servers.Account guest = Scenes.accounts.ByToken(UserData.instance.token);
		// A distinctive gold amount is saved locally so the profile uploaded to the new account
		// can be recognised as this player's data.
		UserData.instance.gold = 4321;
		LocalData.instance().SaveData();
		AccountManager accounts = AccountManager.instance;
		FuncWindowControl.Show(GlobalDef.UIState.UI_ACCOUNT);
		Transform account = Window("Account");
		// Register opens the AccountLogin panel in register mode, with its Register part shown and
		// its Login part hidden.
		Click(account, "Register");
		Transform login = accounts.getPanel("AccountLogin");
		Assert.True(login.gameObject.activeSelf);
		Assert.True(login.Find("Register").gameObject.activeSelf);
		Assert.False(login.Find("Login").gameObject.activeSelf);

		// A fresh address on every run keeps this test from clashing with emails that other tests
		// registered on the shared server.
		string email = Guid.NewGuid().ToString("N") + "@example.com";
		Fill(login, email, "secret");
		Click(login, "Register");
		// The bind finishes through a server reply, so the test polls until the client's guid
		// moves off the guest's uid.
		Assert.True(TestGame.StepUntil(() => UserData.instance.guid != guest.uid));
		Servers.Account bound = Scenes.accounts.ByToken(UserData.instance.token);
		Assert.Equal(email, bound.email);
		// The server keeps the PlayerPrefsX.Md5Sum of the password, not the plain text.
		Assert.Equal(PlayerPrefsX.Md5Sum("secret"), bound.password);
		Assert.Equal(bound.uid, UserData.instance.guid);
		Assert.True(LocalData.instance().existLocalAccount());
		Assert.False(login.gameObject.activeSelf);
		// The account shift uploads the player's profile to the new account.
		Assert.True(TestGame.StepUntil(() => { lock (Scenes.accounts) return bound.profile != null; }));
		// 4321 is the gold saved before registering, read back from the profile that was uploaded.
		Assert.Equal(4321, ProfileInt(bound, GlobalDef.UserPro.PRO_GOLD));
		Assert.Empty(Host.Exceptions);

		// The same email again is refused. The bind closed the one account window: opened again as AccountLogin does.
		Assert.False(account.gameObject.activeSelf);
		// AccountManager.show reopens the Account window, because the successful bind hid it.
		accounts.show("Account");
		Click(account, "Register");
		Fill(login, email, "other");
		Click(login, "Register");
		// The refusal arrives as a normal tip with the Tip_EmailUsed text. The guid staying at
		// bound.uid shows that no second switch took place.
		Assert.True(TestGame.StepUntil(() => UITipManager.instance.pnlNormal.labText.text == TextDataManager.GetText("Tip_EmailUsed")));
		Assert.Equal(bound.uid, UserData.instance.guid);
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void AGuestLogsInToAnEmailAccountFromTheAccountScreen()
	{
		MainCity(true);
		string email = Guid.NewGuid().ToString("N") + "@example.com";
		Servers.Account owned;
		// The email account is created straight in the server store, holding the MD5 of the
		// password in the same form the server keeps, under the lock that server reads share.
		lock (Scenes.accounts) { owned = Scenes.accounts.Create(); owned.email = email; owned.password = PlayerPrefsX.Md5Sum("secret"); }
		FuncWindowControl.Show(GlobalDef.UIState.UI_ACCOUNT);
		Click(Window("Account"), "Login");
		Transform login = AccountManager.instance.getPanel("AccountLogin");
		Fill(login, email, "secret");
		Click(login, "Login");
		// Logging in moves the client's guid to the owned account's uid once the server answers.
		Assert.True(TestGame.StepUntil(() => UserData.instance.guid == owned.uid));
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void TheUnlockScreenShowsTheAccountSavesItAndUnbindsTheDevice()
	{
		MainCity(true);
		Servers.Account bound = Scenes.accounts.ByToken(UserData.instance.token);
		string email = Guid.NewGuid().ToString("N") + "@example.com";
		// Binds the guest's account to this device with an email and clears its profile. The Save
		// step's upload then shows up as the profile becoming non-null again.
		lock (Scenes.accounts) { bound.email = email; bound.boundDevice = GlobalFunc.getDeviceID(); bound.profile = null; }
		UserData.instance.email = email;
		UserData.instance.passWord = PlayerPrefsX.Md5Sum("secret");
		// With an email and password saved locally, opening UI_ACCOUNT is expected to show
		// AccountUnlock instead of Account.
		LocalData.instance().saveEmailAndPassword();
		FuncWindowControl.Show(GlobalDef.UIState.UI_ACCOUNT);
		Transform unlock = Window("AccountUnlock");
		Assert.Equal(bound.uid.ToString(), unlock.Find("Guid").GetComponent<UILabel>().text);
		Assert.Equal(email, unlock.Find("Email").GetComponent<UILabel>().text);
		Assert.True(unlock.Find("UnLock").gameObject.activeSelf);
		Assert.False(unlock.Find("LoginSuccess").gameObject.activeSelf);

		// Save uploads the profile, and its arrival is seen as bound.profile becoming non-null.
		Click(unlock, "Save");
		Assert.True(TestGame.StepUntil(() => { lock (Scenes.accounts) return bound.profile != null; }));

		// UnLock asks for confirmation in the Sure panel. OK clears the device binding on the
		// server, empties the saved email preference and requests that the application quit, which
		// the test waits on.
		Click(unlock, "UnLock");
		UITipPanel sure = UITipManager.instance.pnlSure;
		Assert.Equal(TextDataManager.GetText("Tip_ACCOUNT_UNLOCK"), Tip(sure));
		Click(sure.transform, "OK");
		Assert.True(TestGame.StepUntil(() => Host.QuitRequested));
		Assert.Null(bound.boundDevice);
		Assert.Equal("", PlayerPrefsX.GetString(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_EMAIL]));
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void TheEquipmentScreenOpensAndClosesFromItsButton()
	{
		MainCity(false);
		// UI_PRACTICE opens EquipmentPanel, and showing the same state a second time closes it.
		FuncWindowControl.Show(GlobalDef.UIState.UI_PRACTICE);
		Assert.NotNull(Window("EquipmentPanel").GetComponent<UIEquipBack>());
		FuncWindowControl.Show(GlobalDef.UIState.UI_PRACTICE);
		Assert.False(UIManager.instance.isActive("EquipmentPanel"));
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void TheEndlessScreenShowsTheTriesLeftAndEnteringUsesOne()
	{
		MainCity(false);
		EndLessManager endless = EndLessManager.instance;
		Assert.Equal(EndLessManager.BASE_COUNT, endless.count);
		// No tries left: the battle button offers the VIP screen instead.
		endless.count = 0;
		FuncWindowControl.Show(GlobalDef.UIState.UI_ENDLESS);
		Transform panel = Window("pnl_EndLess");
		UILabel num = panel.Find("Num").GetComponent<UILabel>();
		// The label shows the tries left over the maximum of 3, in red when none remain.
		Assert.Equal("0 / 3", num.text);
		Assert.Equal(Color.red, num.color);
		Assert.NotEqual(0, UserData.instance.functionUse & (int)GlobalDef.FunctionUse.ENDLESS);
		Click(panel, "Battle");
		UITipPanel sure = UITipManager.instance.pnlSure;
		Assert.Equal(TextDataManager.GetText("Tip_ENDLESS_COUNT_0"), Tip(sure));
		// Confirming the zero-tries tip closes the endless panel and opens the VIP window.
		Click(sure.transform, "OK");
		Assert.True(UIManager.instance.isActive("VIP"));
		Assert.False(panel.gameObject.activeSelf);

		// After ResetCount the count is full again. Reopening the screen refreshes the same label
		// object that is already held in num.
		endless.ResetCount();
		FuncWindowControl.Show(GlobalDef.UIState.UI_ENDLESS);
		Assert.Equal("3 / 3", num.text);
		Assert.Equal(Color.green, num.color);
		// The expected text is the localised DESC1 format filled with 0, 1 and 0, followed by the
		// DESC3 text. The next assert checks that no placeholder was left unfilled.
		string scores = string.Format(TextDataManager.GetText("UI_TEXT_ENDLESS_SCORE_DESC1"), 0, 1, 0) + TextDataManager.GetText("UI_TEXT_ENDLESS_SCORE_DESC3");
		Assert.Equal(scores, panel.Find("Scores").GetComponent<UILabel>().text);
		Assert.DoesNotContain("{", scores);
		// A fresh player sees NoSweep and not Sweep.
		Assert.True(panel.Find("NoSweep").gameObject.activeSelf);
		Assert.False(panel.Find("Sweep").gameObject.activeSelf);
		Click(panel, "Battle");
		// Entering spends one try, so 3 becomes 2 both in memory and in the saved
		// PRO_ENDLESS_COUNT preference. It then sets dungeon 399001 and redirects to the game
		// scene.
		Assert.Equal(2, endless.count);
		Assert.Equal(2, PlayerPrefsX.GetInt(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_ENDLESS_COUNT]));
		Assert.Equal(399001, LevelData.curDungeonId);
		Assert.Equal(SceneCtrl.SCENE_GAME, UserData.instance.redirectSceneName);
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void AFullEquipmentBagKeepsTheEndlessBattleShutWithItsTip()
	{
		MainCity(false);
		// Fills the equipment bag up to EquipmentBag.MAX_VALUE items.
		for (int i = 0; i < EquipmentBag.MAX_VALUE; i++)
			BagManager.instance.getEquipmentBag().AddItem(new EquipmentItem(new LocalEquipData(650002, 0, 0, 0)));
		FuncWindowControl.Show(GlobalDef.UIState.UI_ENDLESS);
		Click(Window("pnl_EndLess"), "Battle");
		// The press is refused with the bag-full tip, and the count stays at BASE_COUNT, so no try
		// is spent.
		Assert.Equal("Your equipment bag is full", Tip(UITipManager.instance.pnlNormal));
		Assert.Equal(EndLessManager.BASE_COUNT, EndLessManager.instance.count);
		Assert.Empty(Host.Exceptions);
	}

	// Taps the main city's Mail button and waits for the window to list the mail.
	static void OpenMail(string title)
	{
		FuncWindowControl.Show(GlobalDef.UIState.UI_MAIL);
		// The wait ends early on any exception so that the next assert reports it instead of a
		// timeout. Because && binds tighter than ||, the window check and the row check must both
		// hold for the wait to succeed.
		Assert.True(TestGame.StepUntil(() => Host.Exceptions.Count > 0 || UIManager.instance.isActive("Mail") && Window("Mail").GetComponent<MailManager>().offest.transform.Cast<Transform>().Any(r => TestGame.Text(r, "Title") == title)));
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void AMailListArrivingAfterASceneChangeFillsTheNewMailWindow()
	{
		TestGame.Launch();
		// A unique title picks this test's mail out of the mails other tests added to the shared
		// server.
		string title = "mail " + Guid.NewGuid();
		Scenes.gameServer.AddMail(new VitServer.Mail { title = title, sendName = "GM", sendTime = "today", content = "Hello" });
		ProtocolTests.GuestLogin();
		// The login's follow-up requests fetch the mail list, so it is already in MailDataManager
		// before any window opens.
		Assert.True(TestGame.StepUntil(() => MailDataManager.getInstance().mailDataList.Values.Any(m => m.title == title)));
		// A menu before any scene is loaded: its windows open under the UIManager the game makes on demand.
		new GameObject("MainMenu").AddComponent<MainMenuManager>();
		OpenMail(title);
		MailManager.Instance.close();

		// Loading DemoMainScene builds a new menu, and opening mail there must show the list that
		// was fetched before the scene changed.
		Host.LoadScene("DemoMainScene");
		Host.Run(3);
		OpenMail(title);
		OpenMail(title);	// a second tap leaves the window open, listed again
		// Exactly one row carries the title, so opening the window a second time did not duplicate
		// the rows.
		Assert.Single(Window("Mail").GetComponent<MailManager>().offest.transform.Cast<Transform>(), r => TestGame.Text(r, "Title") == title);
	}
}
