using UnityEngine;

// Short pop-up in the PvE battle HUD (e.g. an item picked up): title, count and icon, hidden again after a moment.
public class UIPVETipPop : MonoBehaviour
{
	public UILabel title;
	public UILabel count;
	public UISprite icon;
	public float showTime = 2f;

	public void ShowTip(string _title, string _count, string sprIconName)
	{
		if (title) title.text = _title;
		if (count) count.text = _count;
		if (icon) icon.spriteName = sprIconName;
		SafeGameObject.SetActiveSafe(gameObject, true);
		CancelInvoke("Hide");
		Invoke("Hide", showTime);
	}

	public void Hide()
	{
		SafeGameObject.SetActiveSafe(gameObject, false);
	}
}
