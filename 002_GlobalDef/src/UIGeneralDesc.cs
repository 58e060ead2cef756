/*
 * heroId is public and is read on every enable and every RefreshUI call. Each enable first hides
 * the skill info and then redraws from StaticHero, with the owned sign taken from HeroManager.
 */
using UnityEngine;
using System.Collections.Generic;

// Shop description of a general on sale: its art, stars, skills and whether the player already has it.
public class UIGeneralDesc : MonoBehaviour
{
	public static UIGeneralDesc Instance;

	public int heroId;
	public UISprite icon;
	public UILabel heroName;
	public List<GameObject> starLst = new List<GameObject>();
	public GameObject ownedSign;
	public UIShopSkillInfo skillInfo;

	void Awake()
	{
		Instance = this;
	}

	void OnDestroy()
	{
		if (Instance == this)
		{
			Instance = null;
		}
	}

	void OnEnable()
	{
		HideSkillInfo();
		RefreshUI();
	}

	public void RefreshUI()
	{
		// A heroId of zero or below counts as unset and leaves the view unchanged.
		if (heroId <= 0)
		{
			return;
		}
		StaticHero data = StaticHero.Instance();
		if (icon) icon.spriteName = data.getStr(heroId, "icon");
		if (heroName) heroName.text = TextDataManager.GetStrFromStaticData(data, heroId, "name");
		int star = data.getInt(heroId, "star");
		// With a star value of 3 and five star objects, objects 0 to 2 show and objects 3 and 4
		// hide.
		for (int i = 0; i < starLst.Count; ++i)
		{
			SafeGameObject.SetActiveSafe(starLst[i], i < star);
		}
		SafeGameObject.SetActiveSafe(ownedSign, HeroManager.instance.hasHero(heroId));
	}

	public void HideSkillInfo()
	{
		if (skillInfo)
		{
			skillInfo.Hide();
		}
	}
}
