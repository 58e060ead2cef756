using UnityEngine;

/// <summary>
/// The common pop-ups: a notice with OK, a question with OK and Cancel, the wait panel shown
/// during a request, a short floating tip and the pay type choice. Loaded once from
/// Prefab/UI/UITipManager and kept across scenes.
/// </summary>
public class UITipManager : MonoBehaviour
{
	public delegate void DelOnClick();

	public UITipPanel pnlNormal;
	public UITipPanel pnlSure;
	public UITipPanel pnlWait;
	public UILabel labTip;

	public static bool isWait;

	private static UITipManager s_instance;
	public static UITipManager instance
	{
		get
		{
			if (s_instance == null)
			{
				GameObject go = (GameObject)Instantiate(Resources.Load(UIManager.ViewPath + "UITipManager"));
				go.name = "UITipManager";
				DontDestroyOnLoad(go);
				if (s_instance == null)
				{
					s_instance = go.AddComponent<UITipManager>();
				}
			}
			return s_instance;
		}
	}

	private UITipPanel pnlPayType;
	private UITipPanel curPanel;
	private DelOnClick onOK;
	private DelOnClick onCancel;
	private DelOnClick onWaitTimeout;

	void Awake()
	{
		s_instance = this;
	}

	void OnDestroy()
	{
		if (s_instance == this)
		{
			s_instance = null;
			isWait = false;
		}
	}

	private void Open(UITipPanel panel, string text, DelOnClick ok, DelOnClick cancel, string okText, string cancelText)
	{
		if (curPanel != null && curPanel != panel)
		{
			curPanel.Hide();
		}
		curPanel = panel;
		onOK = ok;
		onCancel = cancel;
		panel.Show(text, okText, cancelText);
	}

	public void ShowNormal(string str, DelOnClick ok = null, string btnText = null)
	{
		Open(pnlNormal, TextDataManager.GetText(str), ok, null, btnText, null);
	}

	/// <summary>
	/// A prefab holding its own UITipPanel is shown in place of the common question panel.
	/// </summary>
	public void ShowAreYouSure(GameObject prefab, string tip, DelOnClick ok, DelOnClick cancel = null, string okText = null, string cancelText = null)
	{
		UITipPanel panel = prefab != null ? prefab.GetComponent<UITipPanel>() : null;
		Open(panel != null ? panel : pnlSure, TextDataManager.GetText(tip), ok, cancel, okText, cancelText);
	}

	/// <summary>
	/// OK opens the shop at the missing currency.
	/// </summary>
	public void ShowMoneyNotEnough(string str, GlobalDef.MoneyType type)
	{
		GlobalDef.UIState shop = type == GlobalDef.MoneyType.MONEY_DIAMOND ? GlobalDef.UIState.UI_SHOP_DIMAOND : GlobalDef.UIState.UI_SHOP_GOLD;
		ShowAreYouSure(null, str, () => FuncWindowControl.Show(shop));
	}

	public void showVipTip(int vipLevel, DelOnClick btnClick)
	{
		Open(pnlNormal, string.Format(TextDataManager.GetText("Tip_VipLevelUp"), vipLevel), btnClick, null, null, null);
	}

	public void showUnLockTipPanel(string msg, DelOnClick hideAccWindow)
	{
		Open(pnlNormal, msg, hideAccWindow, null, null, null);
	}

	/// <summary>
	/// The pay type panel (Prefab/UI/PayTypeSelect) registers itself through LoginPanel when built;
	/// choosing a type there calls BtnOK, which runs afterSelect.
	/// </summary>
	public void ShowPayTypeSelect(DelOnClick afterSelect)
	{
		if (pnlPayType == null)
		{
			GameObject go = KMTools.AddGameObj(gameObject, Resources.Load(UIManager.ViewPath + "PayTypeSelect") as GameObject);
			if (pnlPayType == null)
			{
				pnlPayType = go.GetComponent<UITipPanel>();
			}
		}
		Open(pnlPayType, null, afterSelect, null, null, null);
	}

	public void LoginPanel(UITipPanel panel)
	{
		pnlPayType = panel;
	}

	public void BtnOK()
	{
		DelOnClick call = onOK;
		Close();
		if (call != null)
		{
			call();
		}
	}

	/// <summary>
	/// Also ends a wait in progress, without its timeout call.
	/// </summary>
	public void BtnCancel()
	{
		if (isWait)
		{
			HideWaitPanel();
			return;
		}
		DelOnClick call = onCancel;
		Close();
		if (call != null)
		{
			call();
		}
	}

	private void Close()
	{
		onOK = null;
		onCancel = null;
		if (curPanel != null)
		{
			curPanel.Hide();
			curPanel = null;
		}
	}

	public void ShowTip(string str, float time)
	{
		labTip.text = TextDataManager.GetText(str);
		SafeGameObject.SetActiveSafe(labTip.gameObject, true);
		CancelInvoke("HideTip");
		Invoke("HideTip", time > 0f ? time : 2f);
	}

	private void HideTip()
	{
		SafeGameObject.SetActiveSafe(labTip.gameObject, false);
	}

	/// <summary>
	/// Shown while a request is on its way; after the given seconds it closes and calls timeout.
	/// </summary>
	public static void ShowWaitPanel(DelOnClick timeout = null, int seconds = 15, string text = null)
	{
		UITipManager tip = instance;
		isWait = true;
		tip.onWaitTimeout = timeout;
		tip.pnlWait.Show(string.IsNullOrEmpty(text) ? string.Empty : TextDataManager.GetText(text), null, null);
		tip.CancelInvoke("WaitTimeout");
		tip.Invoke("WaitTimeout", seconds);
	}

	public static void HideWaitPanel()
	{
		isWait = false;
		if (s_instance != null)
		{
			s_instance.onWaitTimeout = null;
			s_instance.CancelInvoke("WaitTimeout");
			s_instance.pnlWait.Hide();
		}
	}

	private void WaitTimeout()
	{
		DelOnClick call = onWaitTimeout;
		HideWaitPanel();
		if (call != null)
		{
			call();
		}
	}

	public static void RemoveSelf()
	{
		if (s_instance != null)
		{
			HideWaitPanel();
			Destroy(s_instance.gameObject);
			s_instance = null;
		}
	}

	public static void ShowEquipBagFull()
	{
		instance.ShowNormal("Tip_EquipBagFull");
	}

	public static void ShowLogStatic(string log)
	{
		instance.ShowNormal(log);
	}
}
