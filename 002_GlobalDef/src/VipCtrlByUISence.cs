using UnityEngine;

/// <summary>
/// In the menu scene: VIP experience gained in battle (isShow) shows its level-up tip on return.
/// </summary>
public class VipCtrlByUISence : MonoBehaviour
{
	public static bool isShow;

	void Start()
	{
		if (isShow)
		{
			isShow = false;
			VipDataManager.instance.showBuyVipSuccess();
		}
	}
}
