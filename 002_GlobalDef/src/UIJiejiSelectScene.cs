/*
 * Keeps a static handle, reachable through instance(), while alive and shows the player's
 * MONEY_JIEJI balance each time it is enabled. SetGold lets callers show another amount.
 */
using UnityEngine;

/// <summary>
/// The sworn-brother selection screen; shows the coin tosses left.
/// </summary>
public class UIJiejiSelectScene : MonoBehaviour
{
	private static UIJiejiSelectScene s_instance;

	public UILabel labGold;

	public static UIJiejiSelectScene instance()
	{
		return s_instance;
	}

	void Awake()
	{
		s_instance = this;
	}

	void OnDestroy()
	{
		if (s_instance == this)
		{
			s_instance = null;
		}
	}

	void OnEnable()
	{
		SetGold(UserData.instance.getMoney((int)GlobalDef.MoneyType.MONEY_JIEJI));
	}

	public void SetGold(int gold)
	{
		if (labGold != null)
		{
			labGold.text = gold.ToString();
		}
	}
}
