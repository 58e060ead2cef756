/*
 * Hero entry whose icon, name, star, camp and type are read from static hero data by template id.
 * Changing the template id recomputes two bonus props from camp, hero type and star. GetData hands
 * out one shared instance and points it at the requested template.
 */
using System.Collections.Generic;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class HeroItem :BaseItem
{
	public bool  isOpen;
	public bool  isNew;
	public List<LieutProp>  props = new List<LieutProp>();
	public LieutProp  propByCamp;
	public LieutProp  propByHeroType;
	private bool isInit;
	/// <summary>
	/// Hides the base property so RefreshProp runs only on a real change. Setting it through a
	/// BaseItem reference skips the refresh.
	/// </summary>
	public new ObscuredInt templateID{
		get{return base.templateID;}
		set{
			if(value != base.templateID){
				base.templateID = value ;
				RefreshProp();
			}}
	}
	private StaticHero datas{get{return StaticHero.Instance();}}
	public string icon{get{return datas.getStr(templateID,"icon");}}
	public string name{get{return TextDataManager.GetStrFromStaticData(datas,templateID,"name");}}
	public int star{get{return datas.getInt(templateID,"star");}}
	public HeroItem(int id)
	{
		templateID = id;
	}
	private void RefreshProp(){
		// The first refresh creates both props and adds them once. Later refreshes recompute in
		// place, so props keeps exactly these two.
		if(!isInit){
			propByCamp = new LieutProp();
			propByHeroType = new LieutProp();
			props.Add(propByCamp);
			props.Add(propByHeroType);
			isInit = true;
		}
		propByCamp.CalcByCamp(index_Camp,star);
		propByHeroType.CalcByHeroType(index_HeroType,star);
	}
	public int index_HeroType{
		get{return datas.getInt(templateID,"hero_type");}
	}
	public int index_Camp{
		get{return datas.getInt(templateID,"camp");}
	}
	public GlobalDef.HeroType hero_type{get{return(GlobalDef.HeroType)index_HeroType;}}
	public GlobalDef.CampType camp{get{return(GlobalDef.CampType)index_Camp;}}
	private static HeroItem mInstance;
	public static HeroItem GetData(int templateId){
		// Every call returns the same object, so earlier references also switch to the new
		// template.
		if(mInstance == null){
			mInstance = new HeroItem(templateId);
		}else{
			mInstance.templateID = templateId;
		}
		return mInstance;
	}
}
