using System;
using System.IO;
using StandIn;
using UnityEngine;

// Puts the engine stand-in, the profile and the servers in the state a test starts from.
public static class TestGame
{
	static readonly string prefsFile = Path.Combine(Path.GetTempPath(), "game-tests-" + Environment.ProcessId + ".json");

	// A clean engine and an empty profile, with the server stand-ins running and the game pointed at them.
	public static void Fresh()
	{
		MonoInstancePool.ResetAllInstance();
		Host.Reset();
		Host.PrefsFile = prefsFile;
		File.Delete(prefsFile);
		// These stores, the claimed activities and the shop are static singletons: read them again
		// from the empty profile, or drop them, as a new process would.
		LocalData29.instance.LoadData();
		EndLessManager.instance.readData();
		ActivityDataManager.getInstance().activityTakenDict.Clear();
		ShopManager.DestroyInstance();
		Scenes.StartServers();
		lock (Scenes.accounts)
		{
			Scenes.accounts.all.Clear();	// a new device's guest: no account from an earlier test
			Scenes.gameServer.Mails.Clear();	// nor an earlier test's mail to every player
		}
		Scenes.Register();
	}

	// What the start does first: InitInstance loads the profile, or sets it on a first launch.
	public static void Launch()
	{
		Fresh();
		new GameObject("InitInstance").AddComponent<InitInstance>();
	}

	// Steps frames until the condition holds, pausing between them so the servers' answers arrive. Past the
	// frame budget, and for at least 10 s in all, frames run at real time (30 a second), as on a device, so a
	// slow machine's answers still arrive.
	public static bool StepUntil(Func<bool> condition, int maxFrames = 600)
	{
		System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew();
		for (int i = 0; i < maxFrames || clock.ElapsedMilliseconds < 10000; i++)
		{
			Host.Step();
			if (condition())
				return true;
			System.Threading.Thread.Sleep(i < maxFrames ? 1 : 33);
		}
		return false;
	}

	// The text of the label at path under a screen's object.
	public static string Text(Component view, string path)
	{
		return view.transform.Find(path).GetComponent<UILabel>().text;
	}
}
