/*
 * Picks a random drop from a weighted pool parsed from a template's JSON "set" object, whose keys
 * are item ids and whose values are integer weights. parseData must run first. It stores each
 * entry with a running total so that RockItem can return the first entry whose total exceeds a
 * random roll.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;

public class DropItem{
    private int m_templateID;
	private int m_dropItemType;
	private struct DropItemStruct
	{
		public int m_id;
		public int m_probability;
		public int m_total;
	}
	private List<DropItemStruct> m_dropItemPool = new List<DropItemStruct>();
	
	public DropItem(){}
	
	public int itemType {
		get {
			return m_dropItemType;
		}
	}
	public int RockItem()
	{
		int itemID = 0;
		int rockID = UnityEngine.Random.Range (0, GlobalData.PROBABILITY_MAX);
		for (int dropItemNO = 0, maxNO = m_dropItemPool.Count; 
		     dropItemNO < maxNO;
		     dropItemNO++) 
		{
			DropItemStruct drop = m_dropItemPool[dropItemNO];
			// With weights 30 and 70, the totals are 30 and 100. A roll of 29 gives the first id
			// and a roll of 30 gives the second. A roll at or past the last total, or an empty
			// pool, returns 0.
			if (rockID < drop.m_total) {
				itemID = drop.m_id;
				break;
			}
		}
		return itemID;
	}	
	
	public void parseData(int templateID)
	{
        m_templateID = templateID;
	    m_dropItemType = StaticDrop.Instance().getInt(templateID, "itm_type");

		int probability = 0;
		m_dropItemPool.Clear();
		// 掉落物的集合
		string setData = StaticDrop.Instance().getStr(templateID, "set");

		JSONNode ja = JSON.Parse(setData);
		JSONClass jc = ja.AsObject;
		int maxNO = jc.Count;
		for(int dropItemNO = 0; dropItemNO < maxNO; dropItemNO++)
		{
			string strKey = jc.key(dropItemNO);
			int itemPro = jc[dropItemNO].AsInt;
			
			// 计算出每个物品的出现几率分布，以此来判定随机的掉落物
			probability += itemPro;
			
			DropItemStruct dropItem;
			dropItem.m_id = int.Parse(strKey);
			dropItem.m_probability = itemPro;
			dropItem.m_total = probability;
			m_dropItemPool.Add(dropItem);
		}
	}
}
