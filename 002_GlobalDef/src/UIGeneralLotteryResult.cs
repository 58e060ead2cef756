/*
 * Each Show variant fills slots by index from the parallel icons, names and stars lists and hides
 * unused icon slots. ShowAward then activates the view and adds the bonus material and medicine
 * from UserData. The icons list sets the slot count, while the names and stars lists may be
 * shorter and are skipped past their length.
 */
using UnityEngine;
using System.Collections.Generic;

// Lottery result view: the drawn heroes (or equipment), the bonus material and any medicine won.
public class UIGeneralLotteryResult : MonoBehaviour
{
	public List<UISprite> icons = new List<UISprite>();
	public List<UILabel> names = new List<UILabel>();
	public List<UIGrid> stars = new List<UIGrid>();
	public GameObject specialSign;
	public GameObject awardObj;
	public UISprite awardIcon;
	public UILabel awardName;
	public GameObject medicineObj;
	public UISprite medicineIcon;
	public UILabel medicineName;
	public EventDelegate.Callback onClick;

	/// <summary>
	/// Heroes beyond the number of icon slots are not shown.
	/// </summary>
	public void Show(List<HeroData> newHeros)
	{
		SafeGameObject.SetActiveSafe(specialSign, false);
		for (int i = 0; i < icons.Count; ++i)
		{
			if (i < newHeros.Count)
			{
				SetSlot(i, newHeros[i].icon, newHeros[i].name, newHeros[i].starLevel);
			}
			else
			{
				SafeGameObject.SetActiveSafe(icons[i].gameObject, false);
			}
		}
		ShowAward();
	}

	/// <summary>
	/// The special sign is set after the list Show, because that call clears it first.
	/// </summary>
	public void Show(HeroData newHero, bool bSpecial)
	{
		List<HeroData> lst = new List<HeroData>();
		lst.Add(newHero);
		Show(lst);
		SafeGameObject.SetActiveSafe(specialSign, bSpecial);
	}

	/// <summary>
	/// The single equipment uses slot 0 only, with its icon, name and star read from
	/// StaticEquipment by id.
	/// </summary>
	public void ShowEquipment(int id)
	{
		SafeGameObject.SetActiveSafe(specialSign, false);
		for (int i = 0; i < icons.Count; ++i)
		{
			if (i == 0)
			{
				StaticEquipment data = StaticEquipment.Instance();
				SetSlot(i, data.getStr(id, "icon"), TextDataManager.GetStrFromStaticData(data, id, "name"), data.getInt(id, "star"));
			}
			else
			{
				SafeGameObject.SetActiveSafe(icons[i].gameObject, false);
			}
		}
		ShowAward();
	}

	public void Hide()
	{
		SafeGameObject.SetActiveSafe(gameObject, false);
	}

	public void OnBackBtn()
	{
		if (onClick != null)
		{
			onClick();
		}
	}

	void SetSlot(int i, string icon, string name, int star)
	{
		SafeGameObject.SetActiveSafe(icons[i].gameObject, true);
		icons[i].spriteName = icon;
		if (i < names.Count)
		{
			names[i].text = name;
		}
		if (i < stars.Count)
		{
			int n = 0;
			// The grid's children are the star marks, and the first star of them show: a star
			// value of 4 in a grid of five shows four. repositionNow makes the grid lay them out
			// again.
			foreach (Transform t in stars[i].transform)
			{
				SafeGameObject.SetActiveSafe(t.gameObject, n++ < star);
			}
			stars[i].repositionNow = true;
		}
	}

	// The material and medicine ids are the ones UIGeneralLottery stored for this draw; 0 means none.
	void ShowAward()
	{
		SafeGameObject.SetActiveSafe(gameObject, true);
		int awardId = UserData.instance.LotteryCostAwardID;
		SafeGameObject.SetActiveSafe(awardObj, awardId > 0);
		if (awardId > 0)
		{
			if (awardIcon) awardIcon.spriteName = StaticMaterial.Instance().getStr(awardId, "icon");
			if (awardName) awardName.text = TextDataManager.GetStrFromStaticData(StaticMaterial.Instance(), awardId, "name");
		}
		int medicineId = UserData.instance.LotteryMedicineID;
		SafeGameObject.SetActiveSafe(medicineObj, medicineId > 0);
		if (medicineId > 0)
		{
			if (medicineIcon) medicineIcon.spriteName = StaticPotion.Instance().getStr(medicineId, "icon");
			if (medicineName) medicineName.text = TextDataManager.GetStrFromStaticData(StaticPotion.Instance(), medicineId, "name");
		}
	}
}
