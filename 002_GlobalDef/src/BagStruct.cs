// One bag of stackable items (normal, material or potion), one stack per template id; saved as id,count pairs.
using System;
using System.Collections.Generic;

public class BagStruct
{
	// Called after every change to the bag's content.
	public Action eventOnChance;
	// The item type code of the bag's content (GlobalDef.UD_PRICE_TYPE_*), used to build an item from an id.
	public int bagType;
	protected List<BaseItem> items = new List<BaseItem>();

	public BagStruct()
	{
	}

	public BagStruct(int type)
	{
		bagType = type;
	}

	private BaseItem GetItem(int templateID)
	{
		for (int i = 0; i < items.Count; i++)
		{
			if (items[i].templateID == templateID)
			{
				return items[i];
			}
		}
		return null;
	}

	// An item of a template already held adds its count to that stack.
	public virtual void addItem(BaseItem item, UDStatistics.DataKey udsKey)
	{
		BaseItem old = GetItem(item.templateID);
		if (old != null)
		{
			old.addNum(item.haveNum);
		}
		else
		{
			items.Add(item);
		}
		Changed();
	}

	public void addToNum(int templateID, int num)
	{
		BaseItem old = GetItem(templateID);
		if (old != null)
		{
			old.addNum(num);
		}
		else
		{
			BaseItem item = GlobalFunc.createItemByType(bagType, templateID);
			item.haveNum = num;
			items.Add(item);
		}
		Changed();
	}

	private void Changed()
	{
		if (eventOnChance != null)
		{
			eventOnChance();
		}
	}

	public int[] serializeArrData()
	{
		int[] arr = new int[items.Count * 2];
		for (int i = 0; i < items.Count; i++)
		{
			arr[i * 2] = items[i].templateID;
			arr[i * 2 + 1] = items[i].haveNum;
		}
		return arr;
	}

	public void parseArrData(int[] arr, int type)
	{
		bagType = type;
		items.Clear();
		for (int i = 0; i + 1 < arr.Length; i += 2)
		{
			BaseItem item = GlobalFunc.createItemByType(type, arr[i]);
			item.haveNum = arr[i + 1];
			items.Add(item);
		}
		Changed();
	}
}
