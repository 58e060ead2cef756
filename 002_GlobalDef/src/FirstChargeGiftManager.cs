/*
 * Manages the first-charge gift: two reward sets, and an index that Next cycles through while the
 * first charge is still pending. The flag and the index are saved in PlayerPrefsX. The constructor
 * builds the list and then reads saved values, writing defaults back when either key is missing.
 */
using UnityEngine;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

public class FirstChargeGiftAwardItem
{
	/// <summary>
	/// Defaults form the first set; InitData's second set keeps these and changes only the hero and
	/// weapon.
	/// </summary>
	public ObscuredInt heroID = (ObscuredInt)100254;
	public ObscuredInt weaponID= (ObscuredInt)650006;
	public ObscuredInt materialID= (ObscuredInt)510004;
	public ObscuredInt materialNum= (ObscuredInt)2;
	public ObscuredInt diamond= (ObscuredInt)588;
	public ObscuredInt gold= (ObscuredInt)18888;
}

public class FirstChargeGiftManager
{
	//首冲礼包数据//-----------------------------
	private ObscuredBool m_bFirstCharge = true;
	private List<FirstChargeGiftAwardItem> m_giftList = new List<FirstChargeGiftAwardItem>();
	private int m_curAwardIdx;
	//------------------------------------------

	public static FirstChargeGiftManager instance {
		get{
			return ShopManager.instance.firstChargeManager;
		}
	}
	public bool bFirstCharge {
		get {  return m_bFirstCharge;}
		set {  m_bFirstCharge = value;}
	}
	public int curAwardIdx {
		get {  return m_curAwardIdx;}
	}

	private void InitData()
	{
		m_giftList.Clear();
		FirstChargeGiftAwardItem item = new FirstChargeGiftAwardItem();
		m_giftList.Add(item);
		item = new FirstChargeGiftAwardItem();
		item.heroID = (ObscuredInt)100024;
		item.weaponID = (ObscuredInt)650016;
		m_giftList.Add(item);
	}

	public void Next()
	{
		if (m_bFirstCharge)
		{
			m_curAwardIdx++;
			// Wraps around, so with two sets the index goes 0, 1, 0.
			if (m_curAwardIdx >= m_giftList.Count)
			{
				m_curAwardIdx = 0;
			}
			SaveData();
		}
	}

	public FirstChargeGiftManager ()
	{
		InitData();
		ReadData ();
	}

	//读数据
	public void ReadData()
	{
		bool bNew = false;

		m_bFirstCharge = true;
		string key = UserDataDef.UserProName [57];
		if (PlayerPrefsX.hasKey(key))
		{
			m_bFirstCharge = PlayerPrefsX.GetBool(key);
		}
		else
		{
			bNew = true;
		}

		m_curAwardIdx = 0;
		key = UserDataDef.UserProName [58];
		if (PlayerPrefsX.hasKey(key))
		{
			m_curAwardIdx = PlayerPrefsX.GetInt(key);
		}
		else
		{
			bNew = true;
		}

		// If either key was missing, both are written so later reads find them.
		if (bNew) {
			SaveData ();
		}
	}	

	//存数据
	public void SaveData()
	{
		string key = UserDataDef.UserProName [57];
		PlayerPrefsX.SetBool(key, m_bFirstCharge);
		key = UserDataDef.UserProName [58];
		PlayerPrefsX.SetInt(key, m_curAwardIdx);

		GlobalFunc.SaveData ();
	}

	public FirstChargeGiftAwardItem GetCurItem()
	{
		// Expects the index to be within the list; the saved value from ReadData is used as is.
		return m_giftList[m_curAwardIdx];
	}

}
