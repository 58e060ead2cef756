// The player's bags: normal (type 0), equipment (1), material (2) and potion (3), each saved under its own key.
using UnityEngine;

public class BagManager : MonoBehaviour
{
	public static BagManager instance
	{
		// Every access goes through MonoInstancePool.getInstance; this class keeps no static
		// reference of its own.
		get { return MonoInstancePool.getInstance<BagManager>(); }
	}

	private BagStruct normalBag = new BagStruct(0);
	private EquipmentBag equipmentBag = new EquipmentBag();
	/// <summary>
	/// The material bag is a MaterialBag stored as a BagStruct. It is built with the parameterless
	/// constructor, so its bagType is set in the initializer.
	/// </summary>
	private BagStruct materialBag = new MaterialBag { bagType = GlobalDef.UD_PRICE_TYPE_MATERIAL };
	private BagStruct potionBag = new BagStruct(GlobalDef.UD_PRICE_TYPE_POTION);

	/// <summary>
	/// Only types 0, material and potion give a bag. The equipment type and any other code return
	/// null, so equipment is reached only through getEquipmentBag.
	/// </summary>
	public BagStruct getBagByType(int itemType)
	{
		switch (itemType)
		{
		case 0:
			return normalBag;
		case GlobalDef.UD_PRICE_TYPE_MATERIAL:
			return materialBag;
		case GlobalDef.UD_PRICE_TYPE_POTION:
			return potionBag;
		}
		return null;
	}

	public EquipmentBag getEquipmentBag()
	{
		return equipmentBag;
	}

	public BagStruct getMaterialBag()
	{
		return materialBag;
	}

	public BagStruct getPotionBag()
	{
		return potionBag;
	}

	// A new player starts with empty bags.
	public void initData()
	{
		// Parsing an empty array empties each stackable bag, resets its bagType and fires its
		// change event.
		normalBag.parseArrData(new int[0], 0);
		materialBag.parseArrData(new int[0], GlobalDef.UD_PRICE_TYPE_MATERIAL);
		potionBag.parseArrData(new int[0], GlobalDef.UD_PRICE_TYPE_POTION);
		// The equipment bag is replaced rather than cleared, so a reference taken earlier from
		// getEquipmentBag still points to the old bag.
		equipmentBag = new EquipmentBag();
		saveData();
	}

	public bool IsFullByEquipment()
	{
		return equipmentBag.IsMax();
	}

	// itemType is the bag type; other reward types (money, heroes) have no bag and save nothing.
	public void saveByType(int itemType)
	{
		switch (itemType)
		{
		case 0:
			PlayerPrefsX.SetIntArray(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_NORMAL_BAG], normalBag.serializeArrData());
			break;
		case GlobalDef.UD_PRICE_TYPE_EQUIPMENT:
			PlayerPrefsX.SetIntArray(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_EQUIPMENT_BAG], equipmentBag.serializeArrData());
			// Equipment is written as two arrays under two keys, and both are written in the same
			// call.
			PlayerPrefsX.SetIntArray(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_EQUIPMENT_MOREDATA], equipmentBag.serializeArrData2());
			break;
		case GlobalDef.UD_PRICE_TYPE_MATERIAL:
			PlayerPrefsX.SetIntArray(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_MATERIAL_BAG], materialBag.serializeArrData());
			break;
		case GlobalDef.UD_PRICE_TYPE_POTION:
			PlayerPrefsX.SetIntArray(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_MEDICINE_BAG], potionBag.serializeArrData());
			break;
		}
		// GlobalFunc.SaveData runs after every case, even for a type with no bag, so saveData
		// calls it four times.
		GlobalFunc.SaveData();
	}

	public void saveData()
	{
		saveByType(0);
		saveByType(GlobalDef.UD_PRICE_TYPE_EQUIPMENT);
		saveByType(GlobalDef.UD_PRICE_TYPE_MATERIAL);
		saveByType(GlobalDef.UD_PRICE_TYPE_POTION);
	}
}
