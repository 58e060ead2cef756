// The daily sign-in window: lists the rewards of the sign-in days and grants the one the server hands out on signing.
using System.Collections.Generic;
using UnityEngine;

public class SignManager : MonoBehaviour
{
	private static SignManager m_instance;

	public UIGrid grid;
	public GameObject itemPrefab;
	public GameObject btnSign;

	private List<GameObject> rows = new List<GameObject>();

	public static SignManager Instance
	{
		get
		{
			if (m_instance == null)
			{
				m_instance = FindObjectOfType(typeof(SignManager)) as SignManager;
			}
			return m_instance;
		}
	}

	// One row per day with its reward; the sign button only while today is not signed.
	public void initSignInfo()
	{
		SignInDataManager data = SignInDataManager.getInstance();
		for (int i = 0; i < rows.Count; i++)
		{
			Destroy(rows[i]);
		}
		rows.Clear();
		if (data.rewardList != null && itemPrefab != null)
		{
			for (int i = 0; i < data.rewardList.Count; i++)
			{
				VitServer.Item reward = data.rewardList[i];
				GameObject row = KMTools.AddGameObj(grid.gameObject, itemPrefab);
				UISprite icon = row.GetComponentInChildren<UISprite>();
				if (icon != null)
				{
					icon.spriteName = GlobalFunc.GetIconByType(reward.type, reward.item);
				}
				UILabel num = row.GetComponentInChildren<UILabel>();
				if (num != null)
				{
					num.text = reward.number.ToString();
				}
				rows.Add(row);
			}
			grid.repositionNow = true;
		}
		SafeGameObject.SetActiveSafe(btnSign, data.signed != 1);
	}

	public void OnSignClick()
	{
		if (SignInDataManager.getInstance().signed == 1)
		{
			UITipManager.instance.ShowNormal("Tip_NoRepeatSign");
			return;
		}
		HttpMsgHandler.sendSignIn(UserData.instance.token);
	}

	// The server's answer to signing: today's reward, given once.
	public void drawSignInReward(int drawIndex, VitServer.Item vo)
	{
		SignInDataManager data = SignInDataManager.getInstance();
		data.lastIndex = drawIndex;
		data.signed = 1;
		SuccessItem item = GiveReward(vo.type, vo.item, vo.number);
		AndroidScript.instance.onReward(vo.number.ToString(), GlobalDef.RewordType.SIGN_REWORD, vo.item.ToString());
		UIShowSuccessWindow.instance.Show(gameObject, new SuccessItem[] { item });
		initSignInfo();
	}

	// Gives a reward by its type code: stamina (17) here, the rest as a gift bag's item.
	static SuccessItem GiveReward(int type, int itemId, int number)
	{
		if (type == 17)
		{
			UserData.instance.addMoney(GlobalDef.MoneyType.STAMINA, number, UDStatistics.DataKey.StaminaBySign, true);
			return new SuccessItem("ui_mon_jingli", TextDataManager.GetText("UI_STAMINA"), number);
		}
		A_Gift gift = new A_Gift(type, itemId, number);
		gift.Run();
		return gift.GetSuccessItem();
	}
}
