// The host's part of the game: what Unity and the player do around the scripts. It starts the server
// stand-ins, builds each scene's root objects as the scene would hold them, runs the frame loop and taps
// the buttons a player would; everything else is the game's own code.
using StandIn;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		int frames = 3000;
		for (int i = 0; i < args.Length; i++)
		{
			if (args[i] == "--frames" && i + 1 < args.Length)
				frames = int.Parse(args[++i]);
		}
		Scenes.StartServers();
		Scenes.Register();
		bool firstLaunch = !LocalData.instance().HasData();
		Host.LoadScene("Menu");
		Debug.Log((firstLaunch ? "first launch, profile set: " : "profile loaded: ") + "gold " + UserData.instance.gold
			+ ", diamonds " + UserData.instance.diamond + ", main hero level " + HeroManager.instance.getMainHero().level);
		PlayerTaps player = new PlayerTaps();
		string scene = Application.loadedLevelName;
		int frame = 0;
		for (; frame < frames && !Host.QuitRequested && !player.Done; frame++)
		{
			Host.Step();
			if (Application.loadedLevelName != scene)
			{
				scene = Application.loadedLevelName;
				Debug.Log("scene loaded: " + scene);
			}
			player.Play();
			// Frames run faster than real time; the pause lets the servers' answers arrive between them.
			System.Threading.Thread.Sleep(2);
		}
		PlayerPrefs.Save();
		Debug.Log("frames run: " + frame + ", scene: " + Application.loadedLevelName);
		Scenes.StopServers();
		return 0;
	}
}
