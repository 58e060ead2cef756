using UnityEngine;

/// <summary>
/// The main city screen: its function buttons (FunctionIcon, id = the UIState each opens) with
/// their red dots and tips, the gift buttons in the corner, the GM button and the map.
/// </summary>
public class MainMenuManager : MonoBehaviour
{
	public enum Function
	{
		Activity = GlobalDef.UIState.UI_ACTIVITY,
	}

	public static MainMenuManager instance;

	public FunctionIcon[] functions = new FunctionIcon[0];
	// The corner gift buttons; refreshGiftIcon gives each one a gift bag id (-1 when unused).
	public FunctionIcon[] Gifts = new FunctionIcon[0];
	public GameObject btnGM;
	public GameObject mapObj;
	public bool isCheckNewMail;

	private Vector3 homePosition;
	private static readonly Vector3 outOfCamera = new Vector3(0f, 10000f, 0f);

	void Awake()
	{
		instance = this;
		homePosition = transform.localPosition;
	}

	void OnDestroy()
	{
		if (instance == this)
		{
			instance = null;
		}
	}

	void Start()
	{
		UserData.instance.CheckLocalDailyTimeStamp();
		checkFunction();
		CheckFuncTip();
		checkLieutCard();
		refreshGiftIcon();
		RefreshGM();
		// The window a battle asked for on the way back (UserData.needShowWindow) opens once.
		if (UserData.instance.needShowWindow != GlobalDef.UIState.UI_NOT_OPEN)
		{
			FuncWindowControl.Show(UserData.instance.needShowWindow);
			UserData.instance.needShowWindow = GlobalDef.UIState.UI_NOT_OPEN;
		}
	}

	private FunctionIcon GetFunction(int id)
	{
		foreach (FunctionIcon icon in functions)
		{
			if (icon != null && icon.id == id)
			{
				return icon;
			}
		}
		return null;
	}

	public void setNewMsg(int id, bool bShow)
	{
		FunctionIcon icon = GetFunction(id);
		if (icon == null || icon.redPoint == null)
		{
			return;
		}
		if (bShow)
		{
			icon.showNewMsg();
		}
		else
		{
			icon.hideNewMsg();
		}
	}

	public void checkNewMail()
	{
		setNewMsg((int)GlobalDef.UIState.UI_MAIL, MailDataManager.getInstance().hasNew());
	}

	public void checkLieutCard()
	{
		setNewMsg((int)GlobalDef.UIState.UI_LIEUTCARD, LieutCardManager.instance.isRedPoint);
	}

	/// <summary>
	/// The daily task button stays hidden while its function is switched off.
	/// </summary>
	public void checkFunction()
	{
		FunctionIcon daily = GetFunction((int)GlobalDef.UIState.UI_DAILY_TASK_WINDOW);
		if (daily != null)
		{
			daily.SetEnabled((UserData.instance.functionClose & (int)UserDataDef.BitFunction.DailyTask) == 0);
		}
	}

	/// <summary>
	/// A function not yet opened once (its functionUse bit clear) shows its tip.
	/// </summary>
	public void CheckFuncTip()
	{
		int used = UserData.instance.functionUse;
		ShowFuncTip((int)GlobalDef.UIState.UI_DAILY_TASK_WINDOW, (used & 0x08) == 0);
		ShowFuncTip((int)GlobalDef.UIState.UI_ENDLESS, (used & (int)GlobalDef.FunctionUse.ENDLESS) == 0);
	}

	private void ShowFuncTip(int id, bool bShow)
	{
		FunctionIcon icon = GetFunction(id);
		if (icon == null)
		{
			return;
		}
		if (bShow)
		{
			icon.ShowTip();
		}
		else
		{
			icon.HideTip();
		}
	}

	public void refreshGiftIcon()
	{
		GiftBagDataManager gifts = GiftBagDataManager.instance;
		for (int i = 0; i < Gifts.Length; i++)
		{
			FunctionIcon icon = Gifts[i];
			if (icon == null)
			{
				continue;
			}
			if (i < gifts.GiftIdList.Count)
			{
				icon.id = gifts.GiftIdList[i];
				icon.Show();
				if (gifts.ShowLight(icon.id))
				{
					icon.showGiftEf();
				}
				else
				{
					icon.hideGiftEf();
				}
			}
			else
			{
				icon.id = -1;
				icon.Hide();
			}
		}
		// The first-charge button counts down while the first-charge award is still to be had.
		FunctionIcon firstCharge = GetFunction((int)GlobalDef.UIState.UI_FIRST_CHARGE);
		if (firstCharge != null)
		{
			firstCharge.SetFirstChargeTime(FirstChargeGiftManager.instance.bFirstCharge);
		}
	}

	public void hideLevelGiftEffect()
	{
		FunctionIcon icon = GetFunction((int)GlobalDef.UIState.UI_LEVEL_GIFT);
		if (icon != null)
		{
			icon.hideGiftEf();
		}
	}

	public void refreshModel()
	{
		if (PlayerUI.Instance)
		{
			PlayerUI.Instance.initRes();
		}
	}

	public void showMap()
	{
		SafeGameObject.SetActiveSafe(mapObj, true);
	}

	/// <summary>
	/// A full-screen window moves the city out of sight; Back2MainMenu brings it back.
	/// </summary>
	public void MoveOutofCamera()
	{
		transform.localPosition = homePosition + outOfCamera;
	}

	public static void Back2MainMenu()
	{
		if (instance != null)
		{
			instance.transform.localPosition = instance.homePosition;
		}
	}

	public static void ShowScene()
	{
		if (GeneralShowUI.instance != null)
		{
			SafeGameObject.SetActiveSafe(GeneralShowUI.instance.sceneGameObj, true);
		}
	}

	public static void RefreshGM()
	{
		if (instance != null)
		{
			SafeGameObject.SetActiveSafe(instance.btnGM, GlobalData.closeDebug > 0);
		}
	}
}
