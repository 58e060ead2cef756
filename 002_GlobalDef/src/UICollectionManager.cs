/*
 * Shows and claims the daily collection for special dungeons. UpdateUI reads the taken flag, the
 * count of passed special dungeons and the server's collection totals from DungeonDataManager,
 * then fills the button, the labels and three award slots. TakeDailyCollection sends the claim
 * through HttpMsgHandler. Its callback refreshes the panel and shows a success window listing each
 * positive total.
 */
using UnityEngine;
using System.Collections.Generic;

public class UICollectionManager : MonoBehaviour {
	[SerializeField] private UIGrid awardGrid;

	[SerializeField] private UICollectionAwardItem award1;
	[SerializeField] private UICollectionAwardItem award2;
	[SerializeField] private UICollectionAwardItem award3;

	[SerializeField] private UIButton btnTake;
	[SerializeField] private UILabel btnTakeTxt;
	[SerializeField] private UILabel curDungeonNum;

	public void Hide() {
		SafeGameObject.SetActiveSafe(gameObject, false);
	}

	public void Show() {
		SafeGameObject.SetActiveSafe(gameObject, true);
	}

	/// <summary>
	/// award1 shows the gold total, award2 the diamond total and award3 the material total, the
	/// last with its template id for the icon. A slot is shown only when its total is positive, and
	/// every slot shows the taken mark once the day's collection is claimed.
	/// </summary>
	public virtual void UpdateUI() {
		bool bTaken = DungeonDataManager.instance.bDailyCollectionTaken;
		if( btnTake ) {
			btnTake.isEnabled = !bTaken;
		}
		if( btnTakeTxt ) {
			string txtKey = bTaken ? "UI_TEXT_DUNGEON_DAILY_COLLECTION_2" : "UI_TEXT_DUNGEON_DAILY_COLLECTION_1";
			btnTakeTxt.text = TextDataManager.GetText(txtKey, (List<string>)null, TextDataManager.LANGUAGE.DEFAULT);
		}
		if( curDungeonNum ) {
			curDungeonNum.text = "" + DungeonDataManager.instance.GetPassedSpecialDungeonNum();
		}

		// All three lookups use the server totals, the same list the claim callback reads.
		List<DungeonCollectionData> lst = DungeonDataManager.instance.GetServerTotalCollectionData();
		DungeonCollectionData data = DungeonDataManager.instance.GetCollectionDataByType(lst, (int)GlobalDef.DungeonCollectionType.GOLD);
		if( data.m_num > 0 ) {
			SafeGameObject.SetActiveSafe(award1.gameObject, true);
			award1.UpdateUI(8, 0, data.m_num, bTaken);
		}
		else {
			SafeGameObject.SetActiveSafe(award1.gameObject, false);
		}
		data = DungeonDataManager.instance.GetCollectionDataByType(lst, (int)GlobalDef.DungeonCollectionType.DIAMOND);
		if( data.m_num > 0 ) {
			SafeGameObject.SetActiveSafe(award2.gameObject, true);
			award2.UpdateUI(4, 0, data.m_num, bTaken);
		}
		else {
			SafeGameObject.SetActiveSafe(award2.gameObject, false);
		}
		data = DungeonDataManager.instance.GetCollectionDataByType(lst, (int)GlobalDef.DungeonCollectionType.MATERIAL);
		if( data.m_num > 0 ) {
			SafeGameObject.SetActiveSafe(award3.gameObject, true);
			award3.UpdateUI(2, data.m_templateID, data.m_num, bTaken);
		}
		else {
			SafeGameObject.SetActiveSafe(award3.gameObject, false);
		}

		// Repositions the grid after the slots are toggled, so the visible slots are laid out
		// together.
		awardGrid.repositionNow = true;
	}

	/// <summary>
	/// The panel changes only when HttpMsgHandler invokes the callback.
	/// </summary>
	public void TakeDailyCollection() {
		TakeDailyCollectionServer();
	}

	private void TakeDailyCollectionLocal() {
		DungeonDataManager.instance.TakeSpecialDungeonDailyCollection();
		UpdateUI();
		List<DungeonCollectionData> lst = DungeonDataManager.instance.GetTotalCollectionData();
		List<SuccessItem> successList = new List<SuccessItem>();
		if( lst[0].m_num > 0 ) {
			SuccessItem item = new SuccessItem("ui_mon_yinliang1", TextDataManager.GetText("UI_TEXT_ITEM_NAME_GOLD", (List<string>)null, TextDataManager.LANGUAGE.DEFAULT),
			                                   lst[0].m_num, SuccessItem.AtlasType.Default);
			successList.Add(item);
		}
		if( lst[2].m_num > 0 ) {
			SuccessItem item2 = new SuccessItem("ui_mon_yuanbao1", TextDataManager.GetText("UI_TEXT_ITEM_NAME_DIAMOND", (List<string>)null, TextDataManager.LANGUAGE.DEFAULT),
			                                    lst[2].m_num, SuccessItem.AtlasType.Default);
			successList.Add(item2);
		}
		if( lst[1].m_num > 0 ) {
			string item2_icon = StaticMaterial.Instance().getStr(lst[1].m_templateID, "icon");
			string item2_name = StaticMaterial.Instance().getStr(lst[1].m_templateID, "name");
			SuccessItem item2 = new SuccessItem(item2_icon, item2_name, lst[1].m_num, SuccessItem.AtlasType.Default);
			successList.Add(item2);
		}
		UIShowSuccessWindow.instance.Show(gameObject, successList.ToArray(), null);
	}

	private void TakeDailyCollectionServer() {
		HttpMsgHandler.SendDungeonCollection (GlobalDef.DungeonCollectionInfoType.GET_AWARD, 
		                                                       delegate {
			TakeDailyCollectionServer_callBack();
		});
	}

	/// <summary>
	/// The server totals are read again after UpdateUI, so the window lists whatever that list
	/// holds at this point, in list order.
	/// </summary>
	private void TakeDailyCollectionServer_callBack() {
		UpdateUI();
		List<DungeonCollectionData> lst = DungeonDataManager.instance.GetServerTotalCollectionData();
		List<SuccessItem> successList = new List<SuccessItem>();
		for( int i = 0; i < lst.Count; ++i ) {
			AddSuccessItem(successList, lst[i]);
		}
		UIShowSuccessWindow.instance.Show(gameObject, successList.ToArray(), null);
	}

	/// <summary>
	/// Adds nothing for totals of zero or less, or for a type other than gold, diamond or material.
	/// Material entries take their icon and name from StaticMaterial by template id.
	/// </summary>
	private void AddSuccessItem(List<SuccessItem> _list, DungeonCollectionData _data) {
		if( _data.m_num > 0 ) {
			switch ( (GlobalDef.DungeonCollectionType)_data.m_type ) {
			case GlobalDef.DungeonCollectionType.GOLD:
				SuccessItem item = new SuccessItem("ui_mon_yinliang1", TextDataManager.GetText("UI_TEXT_ITEM_NAME_GOLD", (List<string>)null, TextDataManager.LANGUAGE.DEFAULT),
				                                   _data.m_num, SuccessItem.AtlasType.Default);
				_list.Add(item);
				break;
			case GlobalDef.DungeonCollectionType.DIAMOND:
				SuccessItem item2 = new SuccessItem("ui_mon_yuanbao1", TextDataManager.GetText("UI_TEXT_ITEM_NAME_DIAMOND", (List<string>)null, TextDataManager.LANGUAGE.DEFAULT),
				                                    _data.m_num, SuccessItem.AtlasType.Default);
				_list.Add(item2);
				break;
			case GlobalDef.DungeonCollectionType.MATERIAL:
				string item3_icon = StaticMaterial.Instance().getStr(_data.m_templateID, "icon");
				string item3_name = StaticMaterial.Instance().getStr(_data.m_templateID, "name");
				SuccessItem item3 = new SuccessItem(item3_icon, item3_name, _data.m_num, SuccessItem.AtlasType.Default);
				_list.Add(item3);
				break;
			}
		}
	}
}
