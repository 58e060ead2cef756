// A general as it is saved: guid, template, level, experience, expedition flag, top skill level and skill ids.
using System.Collections.Generic;

public class LocalGeneralData
{
	public int guid;
	public int templateID;
	public int level;
	public int exp;
	public bool isExpedition;
	public int topskilllevel;
	public List<int> skills = new List<int>();

	public int[] serializeArrData()
	{
		List<int> arr = new List<int> { guid, templateID, level, exp, isExpedition ? 1 : 0, topskilllevel };
		arr.AddRange(skills);
		return arr.ToArray();
	}

	public void parseArrData(int[] arr)
	{
		guid = arr[0];
		templateID = arr[1];
		level = arr[2];
		exp = arr[3];
		isExpedition = arr[4] == 1;
		topskilllevel = arr[5];
		skills.Clear();
		for (int i = 6; i < arr.Length; i++)
		{
			skills.Add(arr[i]);
		}
	}
}
