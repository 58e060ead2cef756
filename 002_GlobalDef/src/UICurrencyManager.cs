using UnityEngine;

/// <summary>
/// The currency bar of the main city: gold and diamonds, with the right part (player buttons)
/// that full-screen windows hide.
/// </summary>
public class UICurrencyManager : MonoBehaviour
{
	private static UICurrencyManager instance;

	public UILabel labGold;
	public UILabel labDiamond;
	public GameObject rightPart;

	void Awake()
	{
		instance = this;
	}

	void OnDestroy()
	{
		if (instance == this)
		{
			instance = null;
		}
	}

	void Update()
	{
		if (labGold != null)
		{
			labGold.text = UserData.instance.getMoney((int)GlobalDef.MoneyType.MONEY_GOLD).ToString();
		}
		if (labDiamond != null)
		{
			labDiamond.text = UserData.instance.getMoney((int)GlobalDef.MoneyType.MONEY_DIAMOND).ToString();
		}
	}

	public static void Show()
	{
		if (instance != null)
		{
			SafeGameObject.SetActiveSafe(instance.gameObject, true);
		}
	}

	public static void Hide()
	{
		if (instance != null)
		{
			SafeGameObject.SetActiveSafe(instance.gameObject, false);
		}
	}

	public static void ShowRightVisble(bool bShow)
	{
		if (instance != null)
		{
			SafeGameObject.SetActiveSafe(instance.rightPart, bShow);
		}
	}
}
