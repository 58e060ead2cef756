/*
 * Fills one result tile with an icon, a name and a count, taken either from a shop item id or from
 * given values.
 */
using UnityEngine;

public class UIBuySuccessItem : MonoBehaviour
{
	public UISprite ItemPhoto;
	public UILabel ItemName;
	public UILabel ItemCount;
	public GameObject ItemLight;
	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	public void UpdateUI(int shopItemId)
	{
		ShopItem goods = ShopManager.instance.GetItem(shopItemId);
		
		// An unknown id logs and returns, leaving the tile as it was.
		if (goods == null) {
			Debug.Log("item is null");
			return;
		}
		
		switch (goods.itemType)
		{
		case ShopItemType.Diamond:
			ItemPhoto.spriteName = "shop_08";
			break;
		case ShopItemType.Gold:
			ItemPhoto.spriteName = "shop_02";
			break;
		default:
			ItemPhoto.spriteName = goods.icon;
			break;
		}

		ItemName.text = goods.GetName();
		ItemCount.text = "X" + goods.itemCount;
		
		// The count label is hidden for zero or negative counts. This path prefixes an uppercase
		// X, the other overload a lowercase x.
		bool bIsShowPostfix = goods.itemCount > 0 ? true : false;
		SafeGameObject.SetActiveSafe(ItemCount.gameObject, bIsShowPostfix);
	}
	
	public void UpdateUI(string icon, string name, int count,UIAtlas atlas = null)
	{
		// A null atlas keeps the sprite's current atlas, so the icon name must exist there.
		if(atlas != null)
		{
			ItemPhoto.atlas = atlas;
		}
		ItemPhoto.spriteName = icon;
		if(count > 0)
		{
			ItemName.text = name;
		}
		else
		{
			ItemName.text = name;
		}
		ItemCount.text = "x" + count;
		bool bIsShowPostfix = (count > 0) ? true : false;
		SafeGameObject.SetActiveSafe(ItemCount.gameObject, bIsShowPostfix);
	}
	
	public void OnActionFinish()
	{
		SafeGameObject.SetActiveSafe(ItemLight, true);
	}
}
