/*
 * Lazily caches three UI prefabs from Resources: each property passes its static field by ref to
 * Load, which loads only while that field is null.
 */
using UnityEngine;

// Prefabs the UI adds by code, loaded on first use.
public class GetPrefab
{
	static GameObject mEffClickMap;
	static GameObject mUiEffUpgrade;
	static GameObject mPnlEndLessFinish;

	public static GameObject effClickMap
	{
		get { return Load(ref mEffClickMap, "Prefab/Effect/Other/" + AllStrings.FILE_EF_PLAYER_MOVE); }
	}

	public static GameObject uiEffUpgrade
	{
		get { return Load(ref mUiEffUpgrade, AllStrings.Prefab_UI_Eff_Upgrade); }
	}

	public static GameObject pnlEndLessFinish
	{
		get { return Load(ref mPnlEndLessFinish, AllStrings.Prefab_UI_EndLessPanel); }
	}

	static GameObject Load(ref GameObject prefab, string path)
	{
		// A failed load leaves null, so the next read tries again.
		if (prefab == null)
			prefab = Resources.Load(path) as GameObject;
		return prefab;
	}
}
