// The game's null-safe SetActive, called as SafeGameObject.SetActiveSafe(go, b) or go.SetActiveSafe(b).
using UnityEngine;

public static class SafeGameObject
{
	public static void SetActiveSafe(this GameObject go, bool active)
	{
		if (go != null && go.activeSelf != active)
		{
			go.SetActive(active);
		}
	}
}
