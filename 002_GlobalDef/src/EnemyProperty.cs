// A monster's table fields beyond its stats: AI phases by HP, animation names and transformation steps.
public class EnemyProperty : CharacterProperty
{
	public csvDataParent data;
	public int m_templateID;
	public bool isNeedDeadCount = true;
	public float state1, state2, state3;
	public int ai1, ai2, ai3;
	public int newAiStepID;
	public int transform_type = -1;
	public int transform_ID1, transform_ID2, transform_ID3;
	public int transform_hp1, transform_hp2, transform_hp3;

	protected csvDataParent m_data
	{
		get { return data; }
	}

	public virtual void parseData(int templateID)
	{
		m_templateID = templateID;
		InitAnimMap();
	}
}
