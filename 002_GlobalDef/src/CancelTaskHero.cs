// A hero slot of the expedition detail panel: a click sends the hero back.
using UnityEngine;

public class CancelTaskHero : MonoBehaviour
{
	public int heroId = -1;

	void OnClick()
	{
		if (heroId == -1)
		{
			return;
		}
		FortressTaskManager.instance.CancelCurrentTaskHero(heroId);
		UITaskDetail detail = GetComponentInParent<UITaskDetail>();
		if (detail != null)
		{
			detail.needUpdate = true;
		}
	}
}
