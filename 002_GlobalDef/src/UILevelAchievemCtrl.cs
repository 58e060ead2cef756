/*
 * Builds the level's three achievement entries at start, one for each index from 0 to 2, then asks
 * the grid to reposition. Endless levels hide this object instead.
 */
using UnityEngine;

public class UILevelAchievemCtrl : MonoBehaviour
{
	public UILevelAchievem prbUIAch;
	public UIGrid grdParent;
	// Use this for initialization
	void Start ()
	{
		if(LevelData.levelType == GlobalDef.LevelType.Endless)
		{
			SafeGameObject.SetActiveSafe(gameObject, false);
			return;
		}

		// Without a prefab, no entries are spawned and the grid is left as it is.
		if(prbUIAch != null)
		{
			for(int index = 0; index < 3; index ++)
			{
				UILevelAchievem child = KMTools.AddChild<UILevelAchievem>(grdParent.gameObject, prbUIAch);
				child.Init(index);

				SafeGameObject.SetActiveSafe(child.gameObject, true);
			}

			grdParent.repositionNow = true;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
