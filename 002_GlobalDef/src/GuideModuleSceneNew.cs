using UnityEngine;

/// <summary>
/// The first battle guide: its arrow shows the direction the player is told to dodge.
/// </summary>
public class GuideModuleSceneNew : GuiModuleBase
{
	public Vector3 arrowDir = Vector3.forward;

	public Vector3 getArrowDir()
	{
		return arrowDir;
	}
}
