using UnityEngine;

/// <summary>
/// A shop cell: the item it shows, its corner mark, selection and the buy click.
/// </summary>
public class UIBaseItem : MonoBehaviour
{
	public int itemId;
	public bool bPayByDiamond;
	public bool bPayByGold;
	public int costNum;

	public UISprite Mark;
	public UILabel MarkText;
	public GameObject Selected;

	public virtual bool UpdateUI(int id, int index)
	{
		itemId = id;
		return ShopManager.instance.GetItem(id) != null;
	}

	public virtual void UpdateDiamondGrowUI()
	{
	}

	public virtual void UpdateCornucopiaUI()
	{
	}

	public virtual void UpdateDaily6UI()
	{
	}

	/// <summary>
	/// markType 0 hides the mark; 1 to 5 pick its sprite as ShopItem.GetMarkName does.
	/// </summary>
	public void UpdateMark(int markType, string markTxt)
	{
		if (Mark == null)
		{
			return;
		}
		ShopItem item = ShopManager.instance.GetItem(itemId);
		bool show = markType > 0 && item != null;
		SafeGameObject.SetActiveSafe(Mark.gameObject, show);
		if (!show)
		{
			return;
		}
		Mark.spriteName = item.GetMarkName();
		if (MarkText != null)
		{
			MarkText.text = TextDataManager.GetText(markTxt);
		}
	}

	/// <summary>
	/// Marks this cell selected and clears the mark of its siblings.
	/// </summary>
	public void OnSelectSelf()
	{
		Transform parent = transform.parent;
		if (parent != null)
		{
			foreach (Transform child in parent)
			{
				UIBaseItem other = child.GetComponent<UIBaseItem>();
				if (other != null && other != this)
				{
					SafeGameObject.SetActiveSafe(other.Selected, false);
				}
			}
		}
		SafeGameObject.SetActiveSafe(Selected, true);
	}

	public void ClickBuy()
	{
		OnSelectSelf();
		ShopManager.instance.Buy(itemId);
	}
}
