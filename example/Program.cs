// The host's part of the game: what Unity does before the scripts run. It builds each scene's root
// objects as the scene would hold them and runs the frame loop; everything else is the game's own code.
using System;
using StandIn;
using UnityEngine;

static class Program
{
	static int Main(string[] args)
	{
		int frames = 300;
		for (int i = 0; i < args.Length; i++)
		{
			if (args[i] == "--frames" && i + 1 < args.Length)
				frames = int.Parse(args[++i]);
		}
		Host.RegisterScene("Menu", BuildMenu);
		Host.LoadScene("Menu");
		for (int i = 0; i < frames && !Host.QuitRequested; i++)
			Host.Step();
		Debug.Log("frames run: " + Time.frameCount + ", scene: " + Application.loadedLevelName);
		return 0;
	}

	// The first scene: the root objects its scripts run on.
	static void BuildMenu()
	{
		new GameObject("Menu");
	}
}
