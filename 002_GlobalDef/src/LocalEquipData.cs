// One piece of equipment as it is saved: template id, enhance level, experience and step level.
public class LocalEquipData
{
	public int id;
	public int level;
	public int exp;
	public int stepLevel;

	public LocalEquipData()
	{
	}

	public LocalEquipData(int _id, int _level, int _exp, int _stepLevel)
	{
		id = _id;
		level = _level;
		exp = _exp;
		stepLevel = _stepLevel;
	}
}
