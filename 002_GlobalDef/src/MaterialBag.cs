/*
 * Adds items as the base bag does. For equipment materials under statistics keys 21 to 29, it
 * first records haveNum times selfExp.
 */
using UnityEngine;

public class MaterialBag : BagStruct
{
	public MaterialBag ()
	{}
	public override void addItem (BaseItem item,UDStatistics.DataKey udsKey)
	{
		if(item is EquipMatItem){			
			int data = (int)udsKey;
			if(data>20 && data<30){					
				EquipMatItem emItem = item as EquipMatItem;
				int expNum = emItem.haveNum*emItem.selfExp;
				UDStatistics.instance.AddGlobalData(udsKey,expNum);
			}
		}
		base.addItem (item,udsKey);
	}
}
