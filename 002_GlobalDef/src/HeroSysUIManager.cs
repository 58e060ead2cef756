/*
 * Fills the hero window's labels each time it is enabled. It first asks the main hero's data to
 * recompute its properties, then shows that hero's level and its max HP, attack and defence, each
 * cut to an int. It also shows one held/used pair per medicine kind from UserData. The instance
 * comes from MonoInstancePool on first use, or from Awake.
 */
using UnityEngine;
using System.Collections.Generic;

// Hero system window: the main hero's properties and the medicines held and used.
public class HeroSysUIManager : MonoBehaviour
{
	private static HeroSysUIManager mInstance;
	public static HeroSysUIManager instance
	{
		get
		{
			// When no Awake has run yet, the pool builds the object. AddComponent runs Awake,
			// which sets this same field.
			if (mInstance == null)
			{
				mInstance = MonoInstancePool.getInstance<HeroSysUIManager>();
			}
			return mInstance;
		}
	}

	public UILabel level;
	public UILabel hp;
	public UILabel attack;
	public UILabel defence;
	public List<UILabel> medicineNum = new List<UILabel>();

	void Awake()
	{
		mInstance = this;
	}

	void OnEnable()
	{
		refreshProperty();
		refreshMedicineNum();
	}

	public void refreshProperty()
	{
		HeroData data = HeroManager.instance.getMainHero();
		// With no main hero, every label keeps its old text.
		if (data == null)
		{
			return;
		}
		// This must run before the reads below, or the labels would show stale max values.
		data.refreshProperty();
		if (level) level.text = data.level.ToString();
		if (hp) hp.text = ((int)data.getMaxPro((int)TBeProperty.HP)).ToString();
		if (attack) attack.text = ((int)data.getMaxPro((int)TBeProperty.ATTACK)).ToString();
		if (defence) defence.text = ((int)data.getMaxPro((int)TBeProperty.DEFENCE)).ToString();
	}

	// One label per medicine kind: held / used.
	public void refreshMedicineNum()
	{
		UserData data = UserData.instance;
		// The loop stops at the shorter of the label list and the held array, so any extra labels
		// keep their old text.
		for (int i = 0; i < medicineNum.Count && i < data.haveMedicineNum.Length; ++i)
		{
			medicineNum[i].text = (int)data.haveMedicineNum[i] + "/" + (int)data.usedMedicineNum[i];
		}
	}
}
