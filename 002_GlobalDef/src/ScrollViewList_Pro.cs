using UnityEngine;

/// <summary>
/// A paged list, one page per level from minLevel to maxLevel, laid side by side under grid.
/// </summary>
public class ScrollViewList_Pro : MonoBehaviour
{
	public Transform grid;
	public float pageWidth = 800f;
	public int minLevel = 1;
	public int maxLevel = 8;
	public int curShowLevel = 1;

	// The pages under grid show their levels' rewards and privileges, the first page minLevel.
	void Start()
	{
		VipInfo[] pages = grid.GetComponentsInChildren<VipInfo>(true);
		for (int i = 0; i < pages.Length; i++)
		{
			pages[i].refresh(minLevel + i);
		}
	}

	public void centerAtLevel(int vipLevel)
	{
		curShowLevel = Mathf.Clamp(vipLevel, minLevel, maxLevel);
		if (grid != null)
		{
			Vector3 pos = grid.localPosition;
			pos.x = -(curShowLevel - minLevel) * pageWidth;
			grid.localPosition = pos;
		}
	}

	public void scrollLeft()
	{
		centerAtLevel(curShowLevel - 1);
	}

	public void scrollRight()
	{
		centerAtLevel(curShowLevel + 1);
	}
}
