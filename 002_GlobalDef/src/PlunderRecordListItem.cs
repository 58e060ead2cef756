// One plunder record row: state true is a win, action true is an attack.
public class PlunderRecordListItem
{
	public bool state;
	public bool action;
	public string playerName;
	public long recordTime;
	public int awardGold;
	public int awardDiamond;
	public int awardMaterial;
}
