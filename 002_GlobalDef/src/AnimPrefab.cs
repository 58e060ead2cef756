using UnityEngine;

// Shared assets of the battle animations, loaded on first use.
public class AnimPrefab
{
	public static AnimPrefab instance = new AnimPrefab();

	Material mMatEnemyUnderATKTip;
	public Material matEnemyUnderATKTip
	{
		get
		{
			if (mMatEnemyUnderATKTip == null)
				mMatEnemyUnderATKTip = PrefabManager.Instance().GetMaterial("Materials", "EnemyUnderATKTip");
			return mMatEnemyUnderATKTip;
		}
	}
}
