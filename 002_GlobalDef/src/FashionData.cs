/*
 * Holds one fashion skin's display fields, owned and dressed flags, and buff id list, all filled
 * from the static fashion config by parseData.
 */
using System.Collections.Generic;
using LitJson;

public class FashionData
{
	public int templateID { get; set; }
	public bool bGot { get; set; }
	public bool bDressed { get; set; }
	public string name { get; set; }
	public string desc { get; set; }
	public string icon { get; set; }
	public string resname { get; set; }
	public string effect { get; set; }  //声效

	//buffid解析后会有这个List
	public List<int> buffIDList = new List<int>();

	public void parseData(int _id)
	{
		templateID = _id;
		bGot = false;
		bDressed = false;
		//从配置数据中读取
		name = TextDataManager.GetStrFromStaticData(StaticFashion.Instance(), _id, "name");
		desc = TextDataManager.GetStrFromStaticData(StaticFashion.Instance(), _id, "description");
        // Swaps each two-backslash-n sequence in the config text for a real line break, then trims
        // trailing line breaks.
        desc = desc.Replace("\\\\n", "\n").TrimEnd("\n".ToCharArray());
		icon = StaticFashion.Instance().getStr(_id, "icon");
		resname = StaticFashion.Instance().getStr(_id, "resname");
		effect = StaticFashion.Instance().getStr(_id, "effect");

		//解析buffid
		buffIDList.Clear();
		string bufString = StaticFashion.Instance().getStr(_id, "buffid");
		// buffid is read as a JSON array of ints, e.g. "[3,7]" gives {3, 7}; if parsing yields
		// null or a non-array, the list stays empty.
		JSONNode temp = JSON.Parse(bufString);
		if (temp != null)
		{
			JSONArray arr = temp.AsArray;
			if (arr != null)
			{
				for (int i = 0; i < arr.Count; ++i)
				{
					int tempID = arr[i].AsInt;
					buffIDList.Add(tempID);
				}
			}
		}
	}
}
