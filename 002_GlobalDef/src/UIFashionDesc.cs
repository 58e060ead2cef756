/*
 * Registers itself as the static Instance while alive. Each time it is enabled, it redraws from
 * FashionManager's current selection. RefreshUI is public, so it can also be called while the view
 * is already shown.
 */
using UnityEngine;

// Shop description of the selected fashion: its art, text and whether it is owned or worn.
public class UIFashionDesc : MonoBehaviour
{
	public static UIFashionDesc Instance;

	public UISprite icon;
	public UILabel fashionName;
	public UILabel desc;
	public GameObject gotSign;
	public GameObject dressedSign;

	void Awake()
	{
		Instance = this;
	}

	void OnDestroy()
	{
		// Only the registered instance clears the static field, so destroying a second copy leaves
		// a live one in place.
		if (Instance == this)
		{
			Instance = null;
		}
	}

	void OnEnable()
	{
		RefreshUI();
	}

	public void RefreshUI()
	{
		FashionData data = FashionManager.instance.GetCurSelectFashion();
		// With no fashion selected, the view keeps what it last showed.
		if (data == null)
		{
			return;
		}
		if (icon) icon.spriteName = data.icon;
		if (fashionName) fashionName.text = data.name;
		if (desc) desc.text = data.desc;
		SafeGameObject.SetActiveSafe(gotSign, FashionManager.instance.HaveGot(data.templateID));
		SafeGameObject.SetActiveSafe(dressedSign, FashionManager.instance.HaveDressed(data.templateID));
	}
}
