// The main hero as it is saved: template, level, experience and worn equipment.
// serializeArrData: templateID, level, exp, then 4 ints per piece (id, 1, enhance level, exp);
// serializeArrData2: 4 ints per piece with the step level first, as EquipmentBag saves them.
using System.Collections.Generic;

public class LocalHeroData
{
	public int templateID;
	public int level;
	public int exp;
	public List<LocalEquipData> equips = new List<LocalEquipData>();

	public int[] serializeArrData()
	{
		int[] arr = new int[3 + equips.Count * 4];
		arr[0] = templateID;
		arr[1] = level;
		arr[2] = exp;
		for (int i = 0; i < equips.Count; i++)
		{
			arr[3 + i * 4] = equips[i].id;
			arr[4 + i * 4] = 1;
			arr[5 + i * 4] = equips[i].level;
			arr[6 + i * 4] = equips[i].exp;
		}
		return arr;
	}

	public int[] serializeArrData2()
	{
		int[] arr = new int[equips.Count * 4];
		for (int i = 0; i < equips.Count; i++)
		{
			arr[i * 4] = equips[i].stepLevel;
		}
		return arr;
	}

	public void parseArrData(int[] arr, int[] arr2)
	{
		templateID = arr[0];
		level = arr[1];
		exp = arr[2];
		equips.Clear();
		for (int i = 3, j = 0; i + 3 < arr.Length; i += 4, j += 4)
		{
			int step = (arr2 != null && j < arr2.Length) ? arr2[j] : 0;
			equips.Add(new LocalEquipData(arr[i], arr[i + 2], arr[i + 3], step));
		}
	}
}
