// The lines of one dialogue: rows of Resources/Data/story.csv whose "dialog" column is its id, in file order.
using System.Collections.Generic;

public class StoryItem
{
	static csvDataParent table;
	private List<StroyStruct> lines = new List<StroyStruct>();

	public void parseData(int tempId)
	{
		csvDataParent data = csvDataParent.Get(ref table, "Data/story");
		lines.Clear();
		foreach (int id in data.allID)
		{
			if (data.getInt(id, "dialog") != tempId)
			{
				continue;
			}
			StroyStruct line = new StroyStruct();
			line.name = data.getStr(id, "name");
			line.heroPic = data.getStr(id, "pic");
			line.des = data.getStr(id, "des");
			if (data.getInt(id, "speed") > 0)
			{
				line.speed = data.getInt(id, "speed");
			}
			lines.Add(line);
		}
	}

	// The same object for the same index, null past the last line.
	public StroyStruct GetDataByIdx(int curIdx)
	{
		return curIdx >= 0 && curIdx < lines.Count ? lines[curIdx] : null;
	}
}
