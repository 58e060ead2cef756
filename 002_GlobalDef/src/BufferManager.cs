// Table of buffs: Resources/Data/buff.csv. type below 100 is a GlobalDef.ProType the buff changes,
// 100 and above a state the fight code checks (e.g. 100 breaks defence, 132 raises attack).
public class BufferManager : csvDataParent
{
	public const int STATE_NO_COST_SKILL = 140;

	static BufferManager instance;

	public static BufferManager Instance()
	{
		return Get(ref instance, "Data/buff");
	}

	public int GetAttrOrStateKey(int buffType)
	{
		if (buffType >= 0 && buffType < (int)GlobalDef.ProType.PRO_MAX_TYPE)
			return buffType;
		if (buffType >= 100)
			return buffType;
		return -1;
	}

	public bool IsAttrBuff(int buffType)
	{
		return buffType < 100 && GetAttrOrStateKey(buffType) != -1;
	}

	// Strength grows by lv_num / lv_percent for each skill level above 1.
	public DBaseBuffer CreateBuffer(int bufferID, int skillLv)
	{
		if (!HasData(bufferID))
			return null;
		int type = getInt(bufferID, "type");
		DBaseBuffer buffer = IsAttrBuff(type) ? new AttrTimeBuffer() : new DBaseBuffer();
		int lv = skillLv > 1 ? skillLv - 1 : 0;
		buffer.bufferID = bufferID;
		buffer.buffType = type;
		buffer.time = getFloat(bufferID, "time");
		buffer.buffParams.num = getFloat(bufferID, "num") + getFloat(bufferID, "lv_num") * lv;
		buffer.buffParams.percent = getFloat(bufferID, "percent") + getFloat(bufferID, "lv_percent") * lv;
		return buffer;
	}
}
