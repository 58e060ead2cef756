// The AI step lists by id, read once from Resources/Data/aistep.csv.
using System.Collections.Generic;

public class AIStepManager
{
	public static AIStepManager instance = new AIStepManager();
	static csvDataParent table;
	private Dictionary<int, AIStepStruct> dict = new Dictionary<int, AIStepStruct>();

	/// <summary>
	/// Parses an id's steps on first ask and caches them; "1:2.5|2:0" gives steps (1, 2.5) and (2,
	/// 0). An id missing from the table returns null uncached, so later calls check the table
	/// again.
	/// </summary>
	public AIStepStruct GetDataByID(int aiID)
	{
		AIStepStruct data;
		if (dict.TryGetValue(aiID, out data))
			return data;
		csvDataParent t = csvDataParent.Get(ref table, "Data/aistep");
		if (!t.HasData(aiID))
			return null;
		data = new AIStepStruct();
		foreach (string part in t.getStr(aiID, "steps").Split('|'))
		{
			string[] kv = part.Split(':');
			if (kv.Length < 2)
				continue;
			AIStepItem item = new AIStepItem();
			int.TryParse(kv[0], out item.key);
			// TryParse leaves 0 on bad text; the invariant culture makes "2.5" read the same in
			// every locale.
			float.TryParse(kv[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out item.value1);
			data.steps.Add(item);
		}
		dict[aiID] = data;
		return data;
	}
}
