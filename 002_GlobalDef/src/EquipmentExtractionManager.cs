// The equipment set draw: a weighted pick of pool 5 of Data/extraction.csv, today's set counting three times;
// the very first draw always gives a piece of today's set.
using System.Collections.Generic;

public class EquipmentExtractionManager
{
	public static readonly EquipmentExtractionManager instance = new EquipmentExtractionManager();

	private ExtractionData data = new ExtractionData();

	public void InitData()
	{
		data.InitData();
	}

	// The equipment id drawn.
	public int Draw()
	{
		EquipmentSetManager sets = EquipmentSetManager.instance;
		List<int> rows = data.GetPool(ExtractionData.POOL_EQUIPMENT);
		if (sets.bFirstDraw)
		{
			List<int> setRows = rows.FindAll(row => StaticEquipment.Instance().getInt(ExtractionData.Table.getInt(row, "item_id"), "suit") == sets.tripleSetId);
			if (setRows.Count > 0)
			{
				rows = setRows;
			}
			sets.bFirstDraw = false;
			sets.SaveData();
		}
		return ExtractionData.Table.getInt(ExtractionData.Pick(rows, sets.tripleSetId), "item_id");
	}
}
