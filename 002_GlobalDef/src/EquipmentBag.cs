/*
 * Keeps owned equipment in a flat list and also in per-type buckets for types 1 to 6. AddItem and
 * RemoveItem update both and raise the hero manager's refresh flag. Saving writes two parallel int
 * arrays with four slots per item. One holds template id, count, enhance level and experience, and
 * the other holds step level. parseArrData rebuilds the list and buckets from those arrays.
 */
using System;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using System.Linq;

public class EquipmentBag
{
	private List<EquipmentItem> equipment = new List<EquipmentItem> ();
	public EquipmentBag ()
	{
		InitDict();
	}
	/// <summary>
	/// The buckets must change together with the list. IsMax and GetNumByType read counts from
	/// them.
	/// </summary>
	private Dictionary<GlobalDef.EquipmentTpye,List<EquipmentItem>> dictEquipment = new Dictionary<GlobalDef.EquipmentTpye, List<EquipmentItem>>();
	private void InitDict()
	{
		dictEquipment.Clear();
		// Creates empty buckets for types 1 through 6 only, so GetNumByType needs a type in that
		// range.
		for(int i=1;i<7;i++)
		{
			List<EquipmentItem> lst = new List<EquipmentItem>();
			dictEquipment.Add((GlobalDef.EquipmentTpye)i,lst);
		}
	}
	public void AddItem (EquipmentItem item)
	{
		// Items without static equipment data are dropped silently.
		if (item == null || !StaticEquipment.Instance().HasData(item.templateID ))
		{
			return;
		}
		// A repeated item is ignored, so the flag and bucket change only on a real addition.
		if (!equipment.Contains (item)) {
			equipment.Add (item);
			HeroManager.isRefreshEquipListState = true;
			AddToDict(item);
		}
	}
	public void RemoveItem (EquipmentItem item)
	{
		if(item == null)
		{return;}
		if (equipment.Contains (item)) {
			equipment.Remove (item);
			HeroManager.isRefreshEquipListState = true;
			RemoveToDict(item);
		}
	}
	private void AddToDict(EquipmentItem item)
	{
		// An item whose type is outside 1 to 6 stays in the list but is counted in no bucket.
		if(dictEquipment.ContainsKey(item.e_Type) && !dictEquipment[item.e_Type].Contains(item))
		{
			dictEquipment[item.e_Type].Add(item);
		}
	}
	private void RemoveToDict(EquipmentItem item)
	{
		// An item type outside 1 to 6 has no bucket, so there is nothing to remove
		// here.
		if(dictEquipment.ContainsKey(item.e_Type) && dictEquipment[item.e_Type].Contains(item) )
		{
			dictEquipment[item.e_Type].Remove(item);
		}
	}
	public bool HasId(int id)
	{
		for (int i =0;i<equipment.Count;i++)
		{
			if(equipment[i] != null &&  equipment[i].templateID == id)
			{return true;}
		}
		return false;
	}
	public int[] serializeArrData ()
	{
		int i = 0;
		// Four ints per item, so three items give a 12-int array.
		int arrLenght = equipment.Count * 4;
		int[] equipArr = new int[arrLenght];
		int index = 0;
		for (; i<equipment.Count; i++) {
			EquipmentItem temp = equipment [i];
			equipArr [index++] = temp.templateID;
			equipArr [index++] = temp.haveNum;
			equipArr [index++] = temp.enhanceLevel;
			equipArr [index++] = temp.exp;
		}
		return equipArr;
	}
	public int[] serializeArrData2 ()
	{
		int[] equipArr = new int[equipment.Count*4];
		int index = 0;
		for (int i = 0; i < equipment.Count; i++) {
			EquipmentItem temp = equipment [i];
			// Uses the same stride as serializeArrData, so slot i*4 in both arrays belongs to item
			// i. Only the first slot is used.
			equipArr [index++] = temp.stepLevel;
			equipArr [index++] = 0;
			equipArr [index++] = 0;
			equipArr [index++] = 0;
		}
		return equipArr;
	}
	public void parseArrData (int[] arr ,int type,int[] stepArr = null)
	{
		// An array of length 0 or 1 leaves the bag unchanged.
		if (arr.Length <= 1) {
			return;
		}
		equipment.Clear ();
		InitDict();
		int i = 0;
		bool isHaveStep = stepArr != null;
		int j = 0;
		for (; i < arr.Length; ) {
			LocalEquipData data = new LocalEquipData();
			data.id = arr [i++];
			// The saved count slot is skipped and not read back.
			i++;
			data.level = arr [i++];
			data.exp = arr [i++];
			// Reads the first of each four step slots, so j stays in step with i. Items past the
			// end of stepArr get no step level here.
			if(isHaveStep && j < stepArr.Length){
				data.stepLevel = stepArr[j++];
				j += 3;
			}
			EquipmentItem item = new EquipmentItem (data);
			// AddItem applies the static-data check again, so unknown ids are skipped.
			AddItem (item);
		}		
	}

	public List<EquipmentItem> GetList()
	{
		// Returns a copy, so changes by the caller don't reach the bag.
		return new List<EquipmentItem> (equipment.ToArray());
	}
	public bool HasHighByStar(EquipmentItem item,GlobalDef.EquipmentTpye eType)
	{
		// With no item, this asks whether any equipment of eType exists. Otherwise eType is
		// ignored, and it asks whether an item of the same type has a higher star.
		if(item == null)
		{
			foreach(EquipmentItem tempItem in equipment)
			{
				if(tempItem.e_Type == eType)
				{return true;}
			}
		}else{
			foreach(EquipmentItem tempItem in equipment)
			{
				if(tempItem.e_Type == item.e_Type && tempItem.star > item.star )
				{return true;}
			}
			
		}
		return false;
	}
	public const int MAX_VALUE = 50;
	public bool IsMax()
	{
		bool result =  false;
		for(int i =1;i<7;i++)
		{
			// True once any bucket holds 49 or more. For example, 49 items of one type make
			// Count+1 reach 50.
			if(dictEquipment[(GlobalDef.EquipmentTpye)i].Count+1 >= MAX_VALUE)
			{
				return true;
			}
		}
		return result;
	}

	public int GetNumByType(GlobalDef.EquipmentTpye tp)
	{
		return dictEquipment[tp].Count;
	}
	
}
