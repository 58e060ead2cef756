/*
 * Base record for an owned item: template id, count, level and experience. Count starts at one,
 * and type is looked up from configuration on each read.
 */
using CodeStage.AntiCheat.ObscuredTypes;

public class BaseItem
{
	public BaseItem ()
	{
		this.haveNum = 1;
	}
	public ObscuredInt templateID { get; set;}
	public ObscuredInt haveNum { get; set; }
	public ObscuredInt level { get; set;}
	public ObscuredInt exp { get; set;}
	public int type{get{return ConfigManager.getInstance().getTypeByTemplateID(templateID);}}
	public void addNum(int num)
	{
		haveNum +=num;
	}
	public virtual void readData(){}
}
