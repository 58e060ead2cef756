using UnityEngine;

/// <summary>
/// The VIP bar of the shop: level and experience towards the next level (8 is the top).
/// </summary>
public class UIShopVipBar : MonoBehaviour
{
	public const int MaxVipLevel = 8;

	public UILabel labLevel;
	public UILabel labExp;
	public UIProgressBar bar;
	public GameObject effect;
	// The bought cell's button, where the effect starts.
	public Transform MoveFrom;

	public void UpdateUI()
	{
		int level = (int)UserData.instance.vipLevel;
		int exp = (int)UserData.instance.vipExp;
		int next = Mathf.Min(level + 1, MaxVipLevel);
		int max = VipDataManager.staticData.getInt(next, "exp");
		if (exp > max)
		{
			exp = max;
		}
		if (labLevel != null)
		{
			labLevel.text = level.ToString();
		}
		if (labExp != null)
		{
			labExp.text = exp + "/" + max;
		}
		if (bar != null)
		{
			bar.value = max > 0 ? (float)exp / max : 1f;
		}
	}

	public void ExpIncrease()
	{
		UpdateUI();
	}

	public void PlayEffect()
	{
		if (effect != null && MoveFrom != null)
		{
			effect.transform.position = MoveFrom.position;
			SafeGameObject.SetActiveSafe(effect, false);
			SafeGameObject.SetActiveSafe(effect, true);
		}
		ExpIncrease();
	}
}
