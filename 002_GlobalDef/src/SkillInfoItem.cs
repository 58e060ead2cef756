/*
 * Holds one row of the StaticSkillinfo table. The row gives a description format string, three
 * base values, three per-level increments and three formula codes. SkillInfoManager uses these to
 * fill in the description.
 */
using UnityEngine;

public class SkillInfoItem
{
	public int templateID{get;set;}

	public string info{get;set;}
	public float param1{get;set;}
	public float param2{get;set;}
	public float param3{get;set;}

	public float varaible1{get;set;}
	public float varaible2{get;set;}
	public float varaible3{get;set;}

	public int formula0{get;set;}
	public int formula1{get;set;}
	public int formula2{get;set;}

	public SkillInfoItem()
	{
	}
	/// <summary>
	/// Overwrites every field from the row for _templateID, reading the table again on each call.
	/// </summary>
	public void parseData(int _templateID)
	{
		this.templateID=_templateID;
		this.info = StaticSkillinfo.Instance().getStr(_templateID, "info");

		this.param1 = StaticSkillinfo.Instance().getFloat(_templateID, "param1");
		this.param2 = StaticSkillinfo.Instance().getFloat(_templateID, "param2");
		this.param3 = StaticSkillinfo.Instance().getFloat(_templateID, "param3");

		this.varaible1 = StaticSkillinfo.Instance().getFloat(_templateID, "varaible1");
		this.varaible2 = StaticSkillinfo.Instance().getFloat(_templateID, "varaible2");
		this.varaible3 = StaticSkillinfo.Instance().getFloat(_templateID, "varaible3");

		this.formula0 = StaticSkillinfo.Instance().getInt(_templateID, "formula0");
		this.formula1 = StaticSkillinfo.Instance().getInt(_templateID, "formula1");
		this.formula2 = StaticSkillinfo.Instance().getInt(_templateID, "formula2");
	}
}
