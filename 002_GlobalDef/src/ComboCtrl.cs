using UnityEngine;
using System;

// Battle combo: hits in a row fill the rage bar; a full bar counts one rage. One per battle scene.
public class ComboCtrl : MonoBehaviour
{
	static ComboCtrl mInstance;
	public static ComboCtrl instance
	{
		get
		{
			if (mInstance == null)
				mInstance = new GameObject("ComboCtrl").AddComponent<ComboCtrl>();
			return mInstance;
		}
	}

	public int rageMax = 50;
	public float keepTime = 3f;	// the combo breaks after this long without a hit
	public int comboCount;
	public int rageValue;
	public int rageCount;

	float lastHitTime;
	Action<int, int> eventRefreshCombo;
	Action<int, int> eventRefreshRage;

	void Update()
	{
		if (comboCount > 0 && Time.time - lastHitTime > keepTime)
		{
			comboCount = 0;
			if (rageValue < rageMax)
				rageValue = 0;
			Refresh();
		}
	}

	public void AddCombo(int count)
	{
		lastHitTime = Time.time;
		comboCount += count;
		bool wasFull = rageValue >= rageMax;
		rageValue = Mathf.Min(rageValue + count, rageMax);
		if (!wasFull && rageValue >= rageMax)
			rageCount++;
		Refresh();
	}

	public void Reset()
	{
		comboCount = 0;
		rageValue = 0;
		Refresh();
	}

	void Refresh()
	{
		if (eventRefreshCombo != null)
			eventRefreshCombo(comboCount, rageMax);
		if (eventRefreshRage != null)
			eventRefreshRage(rageValue, rageMax);
	}

	public void LoginEventRefreshCombo(Action<int, int> refreshHit)
	{
		eventRefreshCombo += refreshHit;
		refreshHit(comboCount, rageMax);
	}

	public void LoginEventRefreshRage(Action<int, int> refreshRage)
	{
		eventRefreshRage += refreshRage;
		refreshRage(rageValue, rageMax);
	}
}
