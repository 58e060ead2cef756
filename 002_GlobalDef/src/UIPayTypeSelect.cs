/*
 * Lets the player pick a pay type. UIPayTypeSelect registers with UITipManager on Awake. Each time
 * it is enabled, it shows one pooled UIPayTypeItem per entry of ShopManager.PayTypeSelectArray.
 * Clicking an item tells ShopManager which pay type to use, then triggers the tip manager's OK
 * action.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIPayTypeItem : MonoBehaviour
{
	[SerializeField] private UILabel	name;
	[SerializeField] private UISprite	icon;
	
	private ShopManager.PayTypeIndex payTypeIdx;
	
	/// <summary>
	/// The enum value indexes both PayTypesName (a text key) and PayTypesIcon, so both arrays must
	/// cover every value used.
	/// </summary>
	public void SetData( ShopManager.PayTypeIndex _idx )
	{
		payTypeIdx = _idx;
		name.text = TextDataManager.GetText( ShopManager.instance.PayTypesName[(int)_idx] );
		icon.spriteName = ShopManager.instance.PayTypesIcon[(int)_idx];
	}
	
	private void OnClick()
	{
		ShopManager.instance.SelectPayType( (int)payTypeIdx );
		UITipManager.instance.BtnOK();
	}
	
	public void Show()
	{
		gameObject.SetActiveSafe( true );
	}
	
	public void Hide()
	{
		gameObject.SetActiveSafe( false );
	}
}

public class UIPayTypeSelect : UITipPanel
{
	[SerializeField] private UIPayTypeItem prfbItem;
	[SerializeField] private UIGrid	itemGrid;
	
	private List<UIPayTypeItem> m_prfbList = new List<UIPayTypeItem>();
	
	void Awake()
	{
		UITipManager.instance.LoginPanel( this );
	}
	
	void OnEnable()
	{
		UpdateUI();
	}
	
	private void UpdateUI()
	{
		HideAllItems();
		
		ShopManager.PayTypeIndex[] idxs = ShopManager.instance.PayTypeSelectArray;
		for( int n = 0; n < idxs.Length; ++n )
		{
			ShopManager.PayTypeIndex idx = idxs[n];
			UIPayTypeItem item = GetItem( n );
			item.SetData( idx );
		}
		
		// Integer division over the length plus one: two pay types give 514 / 3 = 171.
		itemGrid.cellWidth = 514 / (idxs.Length + 1);	// 514 是背景宽度
		itemGrid.repositionNow = true;
	}
	
	/// <summary>
	/// Reuses the pooled item at idx or instantiates one under the grid. Callers ask for indexes in
	/// order from 0, so a new item always lands at position idx.
	/// </summary>
	private UIPayTypeItem GetItem( int idx )
	{
		UIPayTypeItem item = null;
		
		if ( idx < m_prfbList.Count )
		{
			item = m_prfbList[idx];
		}
		else
		{
			item = KMTools.AddChild<UIPayTypeItem>( itemGrid.gameObject, prfbItem );
			m_prfbList.Add( item );
		}
		
		item.Show();
		
		return item;
	}
	
	private void HideAllItems()
	{
		for ( int n = 0; n < m_prfbList.Count; ++n )
		{
			m_prfbList[n].Hide();
		}
	}
	
}
