/*
 * Mail window controller. It lists mails from MailDataManager, opens one to show its text and
 * reward icons, and applies the rewards the server returns. A row click (ClickMailItem) calls
 * showContent, and that panel's Draw or Close button (ReadMail) calls readMail. readMail checks
 * the stamina limit, remembers curMailId and sends the read request. drawMailReward then adds each
 * returned item to bags, money or hero data, shows a success window, optionally deletes the mail
 * and rebuilds the list. List rows live in dic and are destroyed on every rebuild, while reward
 * icons are pooled in rewardObjPool and only hidden.
 */
using UnityEngine;
using System.Collections.Generic;

public class MailManager : MonoBehaviour {
	
	private static MailManager m_instance;
	
	public UIAtlas heroAtlas;
	public UIAtlas iconAtlas;
	public UIAtlas equipAtlas;
	public UIAtlas RankUIAtlas;

	public UIGrid offest;
	public GameObject mailItemPrefab;
	public UILabel notice;
	public UIPanel item;
	
	public GameObject content;
	public GameObject reward;
	public UIGrid rewardOffest;
	public GameObject mainRewardPrefab;

	/// <summary>
	/// Maps a mail id to its list row, so clearDic can destroy every row before a rebuild.
	/// </summary>
	private Dictionary<int,GameObject> dic = new Dictionary<int, GameObject>();

    //当前邮件
    int curMailId = 0;

	/// <summary>
	/// Reward icon objects reused across mails; index i holds the i-th displayed reward.
	/// </summary>
	List<GameObject> rewardObjPool = new List<GameObject>();
	
	/// <summary>
	/// Found lazily with FindObjectOfType on first access and then cached; it returns null while no
	/// active MailManager exists, because FindObjectOfType skips inactive objects.
	/// </summary>
	public static MailManager Instance
	{
		get
		{
			if(m_instance == null)
			{
				m_instance = FindObjectOfType(typeof(MailManager)) as MailManager;
			}			
			
			return m_instance;
		}
	}

	void HideAllReward()
	{
		for (int i = 0; i < rewardObjPool.Count; i++)
		{
			SafeGameObject.SetActiveSafe(rewardObjPool[i], false);
		}
	}

	/// <summary>
	/// Returns the pooled object at idx, or creates one under rewardOffest and appends it when idx
	/// is past the end. Callers count up from 0, so a new object lands at position idx. The
	/// returned object is always activated.
	/// </summary>
	GameObject GetRewardObj(int idx)
	{
		GameObject ret = null;
		if (idx >= 0 && idx < rewardObjPool.Count)
		{
			ret = rewardObjPool[idx];
		}
		else
		{
			ret = KMTools.AddGameObj(rewardOffest.gameObject, mainRewardPrefab);
			rewardObjPool.Add(ret);
		}
		SafeGameObject.SetActiveSafe(ret, true);
		return ret;
	}

	/// <summary>
	/// Fills the icon sprite and the count. It returns false and leaves the object untouched for
	/// type 15 or when no icon name exists. Types 5 and 16 use heroAtlas, 13 uses RankUIAtlas, 1
	/// uses equipAtlas and all others use iconAtlas.
	/// </summary>
	bool SetRewardData(GameObject rewardObj, MailReward _data)
	{
		bool ret = true;
		if (rewardObj != null && _data != null)
		{
			//1(装备),2(材料),3(道具),4(元宝),8(金钱)
            if(_data.type == 15)
            {
                ret = false;
            }
            else
            {
                string iconName = GlobalFunc.GetIconByType(_data.type, _data.item);
                if (string.IsNullOrEmpty(iconName))
                {
                    ret = false;
                }
                else
                {
                    
                    UISprite icon = rewardObj.transform.FindChild("RewardIcon").GetComponent<UISprite>();
                    icon.spriteName = iconName;
                    UILabel number = rewardObj.transform.FindChild("Num").GetComponent<UILabel>();
                    number.text = _data.number.ToString();
                    if (_data.type == 5 || _data.type == 16)
                    {
                        icon.atlas = heroAtlas;
                    }
                    else if (_data.type == 13)
                    {
                        icon.atlas = RankUIAtlas;
                    }
                    else if (_data.type == 1)
                    {
                        icon.atlas = equipAtlas;
                    }
                    else
                    {
                        icon.atlas = iconAtlas;
                    }
                }
            }
		}
		return ret;
	}

	void Start () {
		
	}
	
	void Update () {
	
	}
    /// <summary>
    /// The right part of the currency bar is hidden while the mail window is active and restored
    /// when it is disabled.
    /// </summary>
    void OnEnable()
    {
        UICurrencyManager.ShowRightVisble(false);
    }

    void OnDisable()
    {
        UICurrencyManager.ShowRightVisble(true);
    }

    /// <summary>
    /// 邮件女给列表赋值
    /// </summary>
	public void loadItem(){
		// Old rows are destroyed first so rows are never duplicated when the list is rebuilt.
		clearDic();

		SafeGameObject.SetActiveSafe(item.gameObject, true);
		SafeGameObject.SetActiveSafe(content, false);

		//数据
		Dictionary<int,Mail> mailDataList  = MailDataManager.getInstance().mailDataList;

		//空的
		if (mailDataList.Count == 0)
        {
			// An empty mailbox only shows the notice and leaves the grid empty.
			notice.gameObject.SetActive(true);
		}
		else 
        {
			notice.gameObject.SetActive(false);

			foreach(KeyValuePair<int,Mail>  keyvalue in mailDataList)
            {
				GameObject mailItemObj = KMTools.AddGameObj(offest.gameObject, mailItemPrefab);

                //-----mailId
				ClickMailItem clickMailItem = mailItemObj.GetComponentInChildren<ClickMailItem>();
				// The row keeps the mail id, not a position, so showContent looks the mail up by
				// key.
				clickMailItem.index = keyvalue.Value.mailId;

                //-----title
				UILabel title = mailItemObj.transform.FindChild("Title").GetComponent<UILabel>();
                title.text = keyvalue.Value.title;

                //---Icon
				UISprite iconSprite = mailItemObj.transform.FindChild("Icon").GetComponent<UISprite>();
				UISprite backgroundSprite = mailItemObj.transform.FindChild("Background").GetComponent<UISprite>();
                //read 1邮件已读0未读
				int isRead = keyvalue.Value.read;
				// Any read value other than 0 is shown as read.
				if (isRead == 0){
					iconSprite.spriteName = "mail_05";
					backgroundSprite.spriteName = "everyday_task_04";
				}else{
					iconSprite.spriteName = "mail_04";
					backgroundSprite.spriteName = "everyday_task_05";
				}

                //--- who 发送人
				UILabel name = mailItemObj.transform.FindChild("Name").GetComponent<UILabel>();
				string nameStr = keyvalue.Value.sendName;
				// Only the text before the first '|' is displayed; the rest of sendName is checked
				// by drawMailReward.
				string[] strList = nameStr.Split('|');
				name.text = strList[0];

                //邮件时间
				UILabel timeLabel = mailItemObj.transform.FindChild("Time").GetComponent<UILabel>();
                timeLabel.text = keyvalue.Value.sendTime;

				dic.Add(keyvalue.Value.mailId, mailItemObj);
			}
			// Asks the grid to lay out the new rows on its next update.
			offest.repositionNow = true;
		}
	}

    /// <summary>
    /// 发送读邮件请求读取
    /// </summary>
	public void readMail(int mailId){
        // Ignores repeated clicks while a request for this mail is pending; curMailId is reset
        // when a mail is opened or its reply arrives.
        if (curMailId == mailId)        return;
		// An already-read mail has nothing to claim, so the content panel is simply closed and no
		// request is sent.
		if (MailDataManager.getInstance().isReaded(mailId)){
            closeContent();
            return;
        }
		Dictionary<int,Mail> mailDataList  = MailDataManager.getInstance().mailDataList;
		// mailId must be a key of mailDataList; the indexer throws KeyNotFoundException otherwise.
		Mail mail = mailDataList[mailId];
		List<MailReward> mailReward = mail.reward;

        bool canReceive = true;

        int totalStamina = 0;
        // Sums all type 17 rewards so the stamina cap is checked once for the whole mail; rewards
        // of 30 and 20 are checked as 50. If the cap would be exceeded, a tip is shown and nothing
        // is sent.
        for (int i = 0; i < mailReward.Count; i++)
        {
            if (mail.reward[i].type == 17)
            {
                totalStamina += mail.reward[i].number;
            }
        }
        if (totalStamina > 0)
        {
            canReceive = UserData.instance.CanAddStaminaByMail(totalStamina);
            if (!canReceive)
            {
                UITipManager.instance.ShowNormal("Tip_STAMINA_LIMIT");
                return;
            }
         }



        // Set only after the checks pass, so a refused claim can be retried at once.
        curMailId = mailId;

        			
		HttpMsgHandler.sendReadMail(UserData.instance.token,mailId);
	}

    /// <summary>
    /// 内容展示
    /// </summary>
	public void showContent(int index){
		//资料
		Dictionary<int,Mail> mailDataList  = MailDataManager.getInstance().mailDataList;
		// Resetting curMailId re-enables readMail for any mail, including one whose earlier
		// request is still pending.
		Mail mail = mailDataList[index];
		curMailId = 0;
		List<MailReward> mailReward = mail.reward;

		SafeGameObject.SetActiveSafe(item.gameObject, false);
		SafeGameObject.SetActiveSafe(content, true);
		
		UILabel title = content.transform.FindChild("Title").GetComponent<UILabel>();
		title.text = mail.title;
		
		UIPanel panel = content.transform.FindChild("ContentScrollView").GetComponent<UIPanel>();
		UILabel contenttext = panel.gameObject.transform.FindChild("Content").GetComponent<UILabel>();
		contenttext.text = mail.content;

        int ind = 0;
		SafeGameObject.SetActiveSafe(reward, false);
        // ind becomes 1 whenever the mail has rewards, even if every one of them is skipped below,
        // and it selects the Draw button instead of Close.
        if (mailReward.Count > 0)
        {
            ind = 1;
			SafeGameObject.SetActiveSafe(reward, true);
			HideAllReward();
            int curIndex = 0;
			    // curIndex advances only for displayed rewards, so pool objects fill from 0
			    // without gaps. Rewards of types 15, 4 and 8 use pool slots 0 and 1 when both of
			    // the last two have icons.
			    for(int i = 0; i < mailReward.Count; i++){
					if (mail.reward[i].type == 15)
					{
						continue;
					}

					string itemName = GlobalFunc.GetIconByType(mail.reward[i].type, mail.reward[i].item);
					if (string.IsNullOrEmpty(itemName) || itemName == "-1"){
						continue;
					}

					GameObject child = GetRewardObj(curIndex++);

					SetRewardData(child, mail.reward[i]);
                }

				rewardOffest.repositionNow = true;
        }

        //是否有奖励来区分 “领取”或“阅读”
		UIButton closeReceiveButton = content.transform.FindChild("Close").GetComponent<UIButton>();
		UIButton openReceiveButton = content.transform.FindChild("Draw").GetComponent<UIButton>();

		if (ind == 0) {//没有附件，需要确认阅读,关闭即阅读
			openReceiveButton.gameObject.SetActive(false);
			closeReceiveButton.gameObject.SetActive(true);
			//赋值ID
			ReadMail buttonId = closeReceiveButton.gameObject.GetComponentInChildren<ReadMail>();
			buttonId.mailIndex = index; 
		}else{		//有附件需要领取，关闭==阅读
			openReceiveButton.gameObject.SetActive(true);
			closeReceiveButton.gameObject.SetActive(false);
			ReadMail buttonId = openReceiveButton.gameObject.GetComponentInChildren<ReadMail>();
			buttonId.mailIndex = index;
		}
	}
	
    //领取奖励 返回
	public void clearRewardDic(){
		HideAllReward();
	}

    //返回
	public void clearDic(){
        // Rows are destroyed, but pooled reward icons are kept; Destroy takes effect at the end of
        // the frame.
        foreach (KeyValuePair<int, GameObject> child in dic)
        {
			Destroy(child.Value);
		}
		dic.Clear();
	}

    /// <summary>
    /// 返回邮件
    /// </summary>
	public void showItem(){
		// Returns to the list and rebuilds it from current data, so mails removed by
		// drawMailReward disappear.
		SafeGameObject.SetActiveSafe(content, false);
		SafeGameObject.SetActiveSafe(reward, false);
		clearRewardDic();
        clearDic();

		SafeGameObject.SetActiveSafe(item.gameObject, true);
		loadItem();
	}

    /// <summary>
    /// 收到后台刷新的奖励信息
    /// </summary>
    public void drawMailReward(int mailId,  List<VitServer.Item> rewardArray,int del ){
		Dictionary<int,Mail> mailDataList  = MailDataManager.getInstance().mailDataList;
		Mail mail = mailDataList[mailId];
		List<SuccessItem> successItemList = new List<SuccessItem>();
		// Releases the readMail guard so that further mails can be claimed.
		curMailId = 0;
        for (int i = 0; i < rewardArray.Count; i++)
        {
            int type = rewardArray[i].type;
            int itemid = rewardArray[i].item;
            int num = rewardArray[i].number;
            // A non-positive count is raised to 1 for bag items and the reward reports. The money,
            // PVP, VIP exp, stamina and sweep cases read rewardArray[i].number directly.
            if (num <= 0)
                num = 1;
            // Each type writes straight into local data and usually adds a SuccessItem for the
            // summary window; types 15 and 16 add none, and unlisted types are ignored.
            switch (type)
            {
                case 1:		//装备
                    {
                        // Equipment is added one piece per entry and shown with count 1, whatever
                        // the number.
                        EquipmentItem item = (EquipmentItem)GlobalFunc.createItemByType(type, itemid);
                        EquipmentBag bag = MonoInstancePool.getInstance<BagManager>().getEquipmentBag();
                        bag.AddItem(item);
                        SuccessItem successItem = new SuccessItem(item.icon, item.name, 1, SuccessItem.AtlasType.Equipment);
                        successItemList.Add(successItem);
                    }
                    break;
                case 2:		//材料
                    {
                    
                    EquipMatItem item = (EquipMatItem)GlobalFunc.createItemByType(type, itemid);
                    item.haveNum = num;
                    BagStruct bag = MonoInstancePool.getInstance<BagManager>().getBagByType(2);
                    bag.addItem(item,UDStatistics.DataKey.ItemByOther);
                    SuccessItem successItem = new SuccessItem(item.icon, item.name, item.haveNum , SuccessItem.AtlasType.Default);
                    successItemList.Add(successItem);
                    }
                    break;
                case 3:		//道具
                    {
                    //这里面会转移道具处理方式  会调用UserData中经验药购买方式
                    PotionItem item = (PotionItem)GlobalFunc.createItemByType(type, itemid);
                    item.haveNum = num;
                    // Three medicine ids and one exp medicine id go to UserData counters instead
                    // of the item bag, and each path saves its own data.
                    if (itemid == GlobalData.FUNCTION_MEDICINE_ID[0] ||
                        itemid == GlobalData.FUNCTION_MEDICINE_ID[1] ||
                        itemid == GlobalData.FUNCTION_MEDICINE_ID[2])
                    {
                        UserData.instance.AddMedicineByID(itemid, num);
                        UserData.instance.SaveMedicineData();
                    }
                    else if (itemid == GlobalData.FUNCTION_EXP_MEDICINE_ID[0])
                    {
                        UserData.instance.AddExpMedicine(itemid, num);
                        UserData.instance.SaveExpMedicineData();
                    }
                    else
                    {
                        BagStruct itemBag = MonoInstancePool.getInstance<BagManager>().getBagByType(3);
                        itemBag.addItem(item,UDStatistics.DataKey.ItemByOther);
                        BagManager.instance.saveData();
                    }
                    SuccessItem successItem = new SuccessItem(item.icon, item.Name, item.haveNum, SuccessItem.AtlasType.Default);
                    successItemList.Add(successItem);
                    }
                    break;
                case 5:		//武将
                    {
                    HeroData hd = HeroManager.instance.DrawOneGeneral(itemid);
                    SuccessItem successItem = new SuccessItem(hd.icon, hd.name, 1, SuccessItem.AtlasType.Hero);
                    successItemList.Add(successItem);
                    }
                    break;
                case 8:		//铜钱			直接添加
                    {
                        UserData.instance.addMoney(1, rewardArray[i].number, UDStatistics.DataKey.GoldByMail);
                        SuccessItem successItem = new SuccessItem("ui_mon_yinliang1", TextDataManager.GetText("UI_TEXT_ITEM_NAME_GOLD"), rewardArray[i].number, SuccessItem.AtlasType.Default);
                        successItemList.Add(successItem);

                        AndroidScript.instance.onReward(
                            num + string.Empty,
                            GlobalDef.RewordType.MAIL_GET,
                            "1"
                        );
                    }
                    break;
                case 4:		//元宝
                    { 
                        UserData.instance.addMoney(2, rewardArray[i].number, UDStatistics.DataKey.GemByMail);
                        SuccessItem successItem = new SuccessItem("ui_mon_yuanbao1", TextDataManager.GetText("UI_TEXT_ITEM_NAME_DIAMOND"), rewardArray[i].number, SuccessItem.AtlasType.Default);
                        successItemList.Add(successItem);

				        AndroidScript.instance.onReward(
                            num + string.Empty,
                            GlobalDef.RewordType.MAIL_GET,
                            "2"
                        );

						#region PVP奖励
                    }
                    break;
                case 13:		//PVP排名奖励
                    {
                        UserData.instance.addMoney(3, rewardArray[i].number, UDStatistics.DataKey.GoldByMail);
                        SuccessItem successItem = new SuccessItem("fight_pvp_icon", TextDataManager.GetText("UI_TEXT_ITEM_NAME_PVP_MONEY"), rewardArray[i].number, SuccessItem.AtlasType.RankUI);
						successItemList.Add(successItem);

						AndroidScript.instance.onReward(
							num + string.Empty,
							GlobalDef.RewordType.MAIL_GET,
							"2"
						);

						#endregion
                    }
                    break;
                case 14:		//VIP经验
                    {
                        UserData.instance.addVipExp(rewardArray[i].number);
                    SuccessItem successItem = new SuccessItem(GlobalFunc.GetIconByType(type, 0), TextDataManager.GetText("UI_TEXT_ITEM_NAME_VIP_EXP"), rewardArray[i].number, SuccessItem.AtlasType.Default);
                    successItemList.Add(successItem);
                    }
                    break;
                case 15:		//VIP
                    {
                        num = rewardArray[i].number;
                        // The VIP level is set, not added, capped at 5, and VIP exp is reset to 0;
                        // a number of 7 sets level 5.
                        if (num > 5)
                        {
                            num = 5;
                        }
                        UserData.instance.vipLevel = num;
                        HeadSetting.instance.UpdateGotList();
                        UserData.instance.vipExp = 0;
                        LocalData.instance().SaveBaseData();
                }
                    break;
                case 16:   //战将时装
                    {
                        // A fashion id without static data is skipped without notice.
                        if (StaticFashion.Instance().HasData(itemid))
                        {
                            FashionManager.instance.DoGet(itemid);
                            FashionManager.instance.DoDress(itemid);
                        }
                    }
                    break;
                case 17:   //体力
                    {
                        num = rewardArray[i].number;
                        UserData.instance.addMoney(GlobalDef.MoneyType.STAMINA, num, UDStatistics.DataKey.StaminaByMail, true);
                        SuccessItem successItem = new SuccessItem("ui_mon_jingli", TextDataManager.GetText("UI_STAMINA"), rewardArray[i].number, SuccessItem.AtlasType.Default);
                        successItemList.Add(successItem);
                    }
                    break;
                case 18:   //直接加扫荡次数
                    {
                        UserData.instance.AddClearLevel(rewardArray[i].number);
                        UserData.instance.SaveClearLevel();
                        SuccessItem successItem = new SuccessItem("saodang_icon", TextDataManager.GetText("UI_SWEEP"), rewardArray[i].number, SuccessItem.AtlasType.Default);
                        successItemList.Add(successItem);
                    }
                    break;
            }
        }
        //竞技场王者只能领取1次
        string[] vString = mail.sendName.Split('|');
        // Only a sendName that has a part after '|' can match. A match adds to the rank-1 count,
        // saves it and refreshes the head settings.
        if (vString.Length > 1)
        {
            if (vString[1] == "竞技场王者")
            {
                PVPRankData._instance.AddRank1Count();
                PVPRankData._instance.SaveData(true);
                HeadSetting.instance.UpdateGotList();
            }
        }

        // A marker in the sender or the title triggers a daily reset. The log flag is on only
        // around the recompute, so just its messages are captured and shown.
        if (mail.sendName.IndexOf("重置每日") >= 0 || mail.title.IndexOf("重置每日") >= 0)
        {
            GlobalData.bPrintDailyRefreshLog = true;
            GlobalData.dailyRefreshLog = string.Empty;
            UserData.instance.RefreshDailyTimeStamp();//重新计算本地每日时间戳
            UserData.instance.UpdateLocalDailyTimeStamp();
            UITipManager.ShowLogStatic(GlobalData.dailyRefreshLog);
            GlobalData.bPrintDailyRefreshLog = false;
        }

        // The other markers reset the fortress tasks or grant the level gift. The checks are
        // independent, so one mail can trigger several of them.
        if (mail.sendName.IndexOf("重置远征") >= 0 || mail.title.IndexOf("重置远征") >= 0)
        {
            FortressTaskManager.instance.GMResetTasks();
        }


        if (mail.sendName.IndexOf("发放成长礼包") >= 0 || mail.title.IndexOf("发放成长礼包") >= 0)
        {
            GiftBagDataManager.BuySuccessLevelGift();
        }

        if (successItemList.Count > 0)
        {
            // showItem is passed as the window's callback and is also called directly below, so
            // the list is rebuilt at once.
            UIShowSuccessWindow.instance.Show(this.transform.parent.gameObject,successItemList.ToArray(),showItem);
        }
       

		// A del of 1 removes the mail locally before the rebuild; any other value keeps it.
		if (del == 1) 
        {
			mailDataList.Remove(mailId);
		}
		showItem();
    }

    /// <summary>
    /// 返回到主界面
    /// </summary>
	public void close(){

        // Hiding the window also restores the currency bar through OnDisable; the window is then
        // popped from the UI stack.
        SafeGameObject.SetActiveSafe(this.gameObject, false);
        UIManager.instance.popSelf();
	}

    /// <summary>
    /// 关闭内容面板
    /// </summary>
	public void closeContent(){
		// Goes back to the list without rebuilding it, unlike showItem.
		SafeGameObject.SetActiveSafe(content.gameObject, false);
		SafeGameObject.SetActiveSafe(item.gameObject, true);
	}
}
