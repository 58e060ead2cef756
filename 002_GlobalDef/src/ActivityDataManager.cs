/*
 * Turns the server's activity list into local Activity and Content objects, judges each content's
 * completion from counters stored in PlayerPrefsX, tracks which rewards were claimed and grants
 * them. decode rebuilds both dictionaries, then prunes stale local keys and zeroes counters for
 * categories no longer offered. After that, ActivityData's updates and checkActivityCompleted mark
 * contents complete, controlPointNotice pushes the notice dot to the main menu, and activityHander
 * pays out through draw. Claimed ids live both as per-id PlayerPrefsX keys and in
 * activityTakenDict, which SaveData and ReadData persist as an int array.
 */
using UnityEngine;
using System.Collections.Generic;
using VitServer;
using CodeStage.AntiCheat.ObscuredTypes;
using CodeStage.AntiCheat.Storage;
using System;
using SimpleJson;

public class Activity
{
	public int id;
	public string title;
	public long startTime;
	public long endTime;
	public string iconId;
	public List<Content> activityList=new List<Content>();   
}

public class Content
{
	public string subHead;
	public int activityId;
	public int type;  // 请求数量类型
	public int value; // 请求数量需求阈值
	public string info;  // 领取条件描述
	public string iconUrl;
	/// <summary>
	/// completed becomes true once the stored counter for type reaches value, and drawed marks the
	/// reward as claimed; after a Content is built, the code here only ever sets these to true.
	/// </summary>
	public bool completed;
	public bool drawed;
	public List<ActivityReward> rewardItem=new List<ActivityReward>();

    public Content()
    {
        
    }
}

public class ActivityReward
{
	public int item;
	public int type;
	public int number;
}


public class ActivityDataManager
{
    public const int CHARGE_ACTIVITY = 1001;
	public const int CONSUME_ACTIVITY = 1002;
	public const int LOTTERY_ACTIVITY = 1003;
    public const int INTENSIFY_ACTIVITY = 1004;
    public const int TRAIN_ACTIVITY = 1005;
	public const int DRAW_LIEUTENANT_ACTIVITY = 1006;
	public const int ENDLESS_MODE_ACTIVITY = 1007;
	public const int MPOWERMENT_ACTIVITY = 1008;
	public const int THREE_ACTIVITY = 1009;
	public const int FIVE_ACTIVITY = 1010;
	public const int TEN_ACTIVITY = 1011;	
	public const int FIFTEEN_ACTIVITY = 1012;
	public const int TWENTY_ACTIVITY = 1013;	
	public const int THIRTY_ACTIVITY = 1014;
	
	
	/// <summary>
	/// Mirrors of the PlayerPrefsX counters: SaveData writes them out, ReadData loads them, and
	/// ActivityData updates both sides together.
	/// </summary>
	public int chargeNumber;
	public int consumeNumber;
	public int lotteryNumber;
	public int specialLotteryNumber;
	public int firstChargeActivity;
	/// <summary>
	/// Claimed content ids. serializeArrData writes only ids mapped to true, so after a save and
	/// load every entry is present and true.
	/// </summary>
	public Dictionary<int, bool> activityTakenDict = new Dictionary<  int, bool>();

	private static ActivityDataManager instance = null;

	/// <summary>
    /// 服务器端返回的活动数据封装
    /// </summary>
	public Dictionary<int,Activity> activityDataList=new Dictionary<int, Activity>();
	
	
    /// <summary>
    /// 活动奖励内容
    /// </summary>
	public Dictionary<int,Content> activityContent =new Dictionary<int, Content>();
	
	
	public bool showUI = false;
	public bool showAfterSign = false;

	private ActivityDataManager()
	{
	}

	public static ActivityDataManager getInstance()
	{
		if (instance == null)
		{
			instance = new ActivityDataManager();
		}

		return instance;
	}

	//实现解析后的活动数据封装
	public void decode(List<VitServer.Activity> activityArray)
	{
		// Both dictionaries are rebuilt from scratch, so contents missing from the new server list
		// are dropped. activityDataList is keyed by the activity's position in the server list,
		// not by its id.
		activityDataList.Clear();
		activityContent.Clear();
		for (int i=0;i<activityArray.Count;i++)
		{
			Activity activity=new Activity();
			activity.title=activityArray[i].title;
			activity.startTime=activityArray[i].timeStart;
			activity.endTime=activityArray[i].timeEnd;
			activity.iconId=activityArray[i].iconId;
			activity.id=activityArray[i].id;

			List<Content> curActivityContent= new List<Content>();

			for (int j=0;j<activityArray[i].content.Count;j++)
			{
				Content content=new Content();
				content.activityId=activityArray[i].content[j].id;
				content.type=activityArray[i].content[j].type;
				content.subHead=activityArray[i].content[j].subHead;
				content.info=activityArray[i].content[j].info;
				content.iconUrl=activityArray[i].content[j].iconUrl;
				content.value=activityArray[i].content[j].value;
				// Only the four counter-based types read a stored total; every other type keeps
				// requestValue 0 and counts as completed only when its value is 0 or less.
				// Example: a charge content with value 100 and a stored chargeNumber of 120 is
				// completed, since 120 >= 100.
				int requestValue=0;
				switch (content.type)
				{
					case (int)GlobalDef.ActivityTypeID.CHARGE_ID:
							requestValue=PlayerPrefsX.GetInt("chargeNumber");
					break;
					case (int)GlobalDef.ActivityTypeID.CONSUME_ID:
							requestValue=PlayerPrefsX.GetInt("consumeNumber");
					break;
					case (int)GlobalDef.ActivityTypeID.LOTTERY_ID:
							requestValue=PlayerPrefsX.GetInt("LotteryNumber");
					break;
					case (int)GlobalDef.ActivityTypeID.SPECIAL_LOTTERY_ID:
							requestValue=PlayerPrefsX.GetInt("SpecialLotteryNumber");
					break;
				}
				
				if(requestValue>=content.value)
				{
					content.completed=true;
				}
				// A content counts as claimed if its per-id PlayerPrefsX key is nonzero or its id
				// is in activityTakenDict.
				content.drawed = HasTaken(content.activityId);
				for (int k=0;k<activityArray[i].content[j].reward.Count;k++)
				{
					ActivityReward reward=new ActivityReward();
					reward.item=activityArray[i].content[j].reward[k].item;
					reward.type=activityArray[i].content[j].reward[k].type;
					reward.number=activityArray[i].content[j].reward[k].number;
					content.rewardItem.Add(reward);
				}
				
				curActivityContent.Add(content);
			}

            List<Content> sortActivityContentCanDraw = new List<Content>();//可领取的
            List<Content> sortActivityContentDrawed = new List<Content>();//已领取的
            List<Content> sortActivityContentNotDraw = new List<Content>();//不可领取的
            // Each content goes into exactly one list; a claimed content goes into the claimed
            // list whether or not it is completed.
            for (int j = 0; j < curActivityContent.Count; j++)
            {
                if (curActivityContent[j].completed == true && curActivityContent[j].drawed == false)
                {
                    sortActivityContentCanDraw.Add(curActivityContent[j]);
                }
                if (curActivityContent[j].drawed == true)
                {
                    sortActivityContentDrawed.Add(curActivityContent[j]);
                }
                if (curActivityContent[j].completed == false && curActivityContent[j].drawed == false)
                {
                    sortActivityContentNotDraw.Add(curActivityContent[j]);
                }
            }

            // Contents are appended claimable first, then not yet completed, then claimed, which
            // sets the order of activity.activityList. Content ids must be unique across all
            // activities, because Dictionary.Add throws ArgumentException on a repeated id.
            for (int i2 = 0; i2 < sortActivityContentCanDraw.Count; i2++)
            {
                activityContent.Add(sortActivityContentCanDraw[i2].activityId, sortActivityContentCanDraw[i2]);
                activity.activityList.Add(sortActivityContentCanDraw[i2]);
            }
            for (int i2 = 0; i2 < sortActivityContentNotDraw.Count; i2++)
            {
                activityContent.Add(sortActivityContentNotDraw[i2].activityId, sortActivityContentNotDraw[i2]);
				activity.activityList.Add(sortActivityContentNotDraw[i2]);
            }
            for (int i2 = 0; i2 < sortActivityContentDrawed.Count; i2++)
            {
                activityContent.Add(sortActivityContentDrawed[i2].activityId, sortActivityContentDrawed[i2]);
				activity.activityList.Add(sortActivityContentDrawed[i2]);
            }
            

			activityDataList.Add(i,activity);
		}
		//更新本地的活动信息
		updateLocalActivityData();
		// Runs after activityContent is filled, because it zeroes the counter of every category
		// that has no content in the new list.
		resetActivityData();
	}


    /// <summary>
    /// 2013-07-18 
    /// 修复后台刷新活动后无活动红点消失需求
    /// 注:使用该方法时请注意,流程里本地数据会被清空
    /// </summary>
    public void updateLocalActivityData()
    {
        PlayerPrefsX.DeleteKey("activityList");
        // Collects the ids of all contents now in activityContent.
        List<int> newActivityIDList = new List<int>();
        foreach (KeyValuePair<int,Content> content in activityContent) {
            newActivityIDList.Add(content.Key);
        }
        List<int> oldActivityIDList = new List<int>();
        // Entries of the stored colon-separated list that are not current ids are collected for
        // deletion; int.Parse throws on a non-numeric entry.
        string t = PlayerPrefsX.GetString("activityList",string.Empty);
        if (!string.IsNullOrEmpty(t))
        {
            string[] oldActivityIDArray = t.Split(':');
            for (int i = 0; i < oldActivityIDArray.Length; i++)
            {
                if (!newActivityIDList.Contains(int.Parse(oldActivityIDArray[i])))
                {
                    oldActivityIDList.Add(int.Parse(oldActivityIDArray[i]));
                }
            }
        }
        // Builds a colon-joined id string: ids 5 and 7 give ":5:7", and Substring drops the
        // leading colon to store "5:7". With no ids, an empty string is stored.
        string activityIDString = string.Empty;
        for (int i = 0; i < newActivityIDList.Count; i++)
        {
            activityIDString = activityIDString + ":" + newActivityIDList[i];
        }
        if (!string.IsNullOrEmpty(activityIDString))
        {
            activityIDString = activityIDString.Substring(1,activityIDString.Length-1);
        }
        PlayerPrefsX.SetString("activityList", activityIDString);
        // Deletes the per-id claim key of each collected id, so HasTaken no longer finds that key.
        for (int i = 0; i < oldActivityIDList.Count; i++)
        {
            PlayerPrefsX.DeleteKey(oldActivityIDList[i].ToString());
        }
    }
    

    
	/// <summary>
	/// 检查是否有可以领取的活动
	/// </summary>
	public void checkActivityCompleted()
	{
		 // Marks each content whose stored counter has reached its value. Type codes are compared
		 // as raw numbers, and code 10 needs only a nonzero FirstChargeActivity flag. Nothing is
		 // reset to incomplete here, so a content stays completed until the next decode.
		 foreach (KeyValuePair<int, Content> item in activityContent)
		 {
			switch (item.Value.type) 
			{
				case 0:
					int chargeNum=PlayerPrefsX.GetInt("chargeNumber");
					if(chargeNum>=item.Value.value)
					{
						activityContent[item.Key].completed=true;
					}
					break;
				case 1:
					int consumeNum=PlayerPrefsX.GetInt("consumeNumber");
					if(consumeNum>=item.Value.value)
					{
						activityContent[item.Key].completed=true;
					}
					break;
				case 11:
					int specialLotteryNum=PlayerPrefsX.GetInt("SpecialLotteryNumber");
					if(specialLotteryNum>=item.Value.value)
					{
						activityContent[item.Key].completed=true;
					}
					break;
				case 3:
					int lotteryNum=PlayerPrefsX.GetInt("LotteryNumber");
					if(lotteryNum>=item.Value.value)
					{
						activityContent[item.Key].completed=true;
					}
					break;
				case 10:
					int firstChargeNum=PlayerPrefsX.GetInt("FirstChargeActivity");
					if(firstChargeNum>0)
					{
						activityContent[item.Key].completed=true;
					} 
					break;
			} 
		 }
		 
		 // The dot is recomputed only after every content has been checked.
		 controlPointNotice();
	}
	
	public void controlPointNotice()
	{
		// The flag turns true as soon as any content has completed set, whether or not it is
		// claimed. The main menu is updated only if its instance exists.
		bool m_is=false;
		foreach (KeyValuePair<int, Content> item in activityContent)
		{
			if(item.Value.completed==true)
			{
				m_is=true;
				break;
			}
		}
      
		//发送消息
		if(MainMenuManager.instance)
		{
			MainMenuManager.instance.setNewMsg((int)MainMenuManager.Function.Activity,m_is);
		}
	}
	
	/// <summary>
	/// 领取活动对应的奖品
	/// </summary>
	/// <param name='activityId'>
	/// Activity identifier.
	/// </param>
	public bool activityHander (int activityId, GameObject parent = null)
	{
		// Throws KeyNotFoundException for an unknown id. A buy-type content starts a shop purchase
		// with value as the argument and returns false without claiming anything.
		Content c = activityContent[activityId];
		if (c.type == (int)GlobalDef.ActivityTypeID.BUY_ID)
		{
			ShopManager.instance.Buy(c.value);
			return false;
		}

		// A completed content pays out through draw and is then recorded as claimed in three
		// places: the object, its per-id PlayerPrefsX key and activityTakenDict. The dot is
		// recomputed afterwards. When the content is not completed, the method returns false.
		if (c.completed)
		{
			draw(c.rewardItem, parent);
			c.drawed=true;
			PlayerPrefsX.SetInt(activityId.ToString(),1);
            addTaken(activityId);
			controlPointNotice();

            return true;
		}

        return false;
		
	}
 #region 活动解耦
    /// <summary>
    /// 检查是否打开了充值活动
    /// </summary>
    public bool checkChargeActivity()
    {
        // Each of these scans returns true if at least one loaded content has the given type;
        // ActivityData calls them before touching a counter.
        bool m_is = false;
        foreach (KeyValuePair<int, Content> item in activityContent)
        {
            if (item.Value.type == (int)GlobalDef.ActivityTypeID.CHARGE_ID)//0表示充值
            {
                m_is = true;
                break;
            }
        }
        return m_is;
    }
    /// <summary>
    /// 检查是否打开了消费活动
    /// </summary>
    public bool checkConsumeActivity()
    {
        bool m_is = false;
        foreach (KeyValuePair<int, Content> item in activityContent)
        {
            if (item.Value.type == (int)GlobalDef.ActivityTypeID.CONSUME_ID)//1表示消费
            {
                m_is = true;
                break;
            }
        }
        return m_is;
    }
    /// <summary>
    /// 检查是否打开了抽奖活动
    /// </summary>
    public bool checkLotteryActivity()
    {
        bool m_is = false;
        foreach (KeyValuePair<int, Content> item in activityContent)
        {
            if (item.Value.type == (int)GlobalDef.ActivityTypeID.LOTTERY_ID)//3表示抽奖
            {
                m_is = true;
                break;
            }
        }
        return m_is;
    }
    /// <summary>
    /// 检查是否打开了悲嚎盒子活动
    /// </summary>
    public bool checkSpecialLotteryActivity()
    {
        bool m_is = false;
        foreach (KeyValuePair<int, Content> item in activityContent)
        {
            if (item.Value.type == (int)GlobalDef.ActivityTypeID.SPECIAL_LOTTERY_ID)//11表示悲嚎盒子
            {
                m_is = true;
                break;
            }
        }
        return m_is;
    }

    /// <summary>
    /// 2013-07-17 主menu调用
    /// </summary>
    public void checkActivityCompleted(int activityId, int value)
    {
        // Unlike the scan above, this overload completes a content only on an exact match: value 5
        // against a required 5 completes it, 6 does not. Throws for an unknown id.
        Content content = activityContent[activityId];
        if (value == content.value)
        {
            content.completed = true;
        }
    }

 #endregion

    //2013-06-04 优化活动领奖奖励后数据设置流程
    public void setDrawedStatus(int activityId)
    {
        // Marks a content claimed in memory and in activityTakenDict, which is saved right away.
        // It does not write the per-id PlayerPrefsX key that activityHander writes.
        Content content = activityContent[activityId];
        content.drawed = true;
        addTaken(activityId);
    }

    public void draw(List<ActivityReward> activityReward, GameObject parent = null)
	{
		// Grants each reward by its type and collects a SuccessItem for display; the window opens
		// only when at least one item was collected and parent is given.
		List<SuccessItem> si = new List<SuccessItem>();

		for (int i=0;i<activityReward.Count;i++)
		{
			if (activityReward[i].type == (int)GlobalDef.BagType.Coin)
			{
                // Gold and paid diamonds are each reported to AndroidScript.onReward and then
                // added through UserData.addMoney.
                AndroidScript.instance.onReward(activityReward[i].number.ToString(), GlobalDef.RewordType.ACTIVITY_REWORD, activityReward[i].item.ToString());
				UserData.instance.addMoney((int)GlobalDef.PriceType.Coin, activityReward[i].number, UDStatistics.DataKey.GoldByOther , false);
				
				SuccessItem item = new SuccessItem(GlobalFunc.GetIconByType((int)GlobalDef.BagType.Coin,0), TextDataManager.GetText ("UI_TEXT_ITEM_NAME_GOLD"),activityReward[i].number, SuccessItem.AtlasType.Default);
				si.Add(item);
			}
			else if (activityReward[i].type == (int)GlobalDef.BagType.Diamond) //这边的钻石指的是付费钻石
			{
                AndroidScript.instance.onReward(activityReward[i].number.ToString(), GlobalDef.RewordType.ACTIVITY_REWORD, activityReward[i].item.ToString());
				UserData.instance.addMoney((int)GlobalDef.PriceType.PayGem, activityReward[i].number, UDStatistics.DataKey.GemByOther, false);
			
				SuccessItem item = new SuccessItem(GlobalFunc.GetIconByType((int)GlobalDef.BagType.Coin,0), TextDataManager.GetText ("UI_TEXT_ITEM_NAME_DIAMOND"),activityReward[i].number, SuccessItem.AtlasType.Default);
				si.Add(item);
			}
			else if(activityReward[i].type == (int)GlobalDef.BagType.HERO)
			{
				// A hero reward draws the hero by its item id and saves the hero list; the shown
				// icon and name come from StaticHero.
				MonoInstancePool.getInstance<HeroManager>(true, null).DrawOneGeneral(activityReward[i].item);
				MonoInstancePool.getInstance<HeroManager>(true, null).saveGeneralHero();
				
				StaticHero sHero  = StaticHero.Instance ();
				int heroId = activityReward[i].item;
				
				SuccessItem item = new SuccessItem(sHero.getStr(heroId, "icon"),sHero.getStr (heroId, "name"),activityReward[i].number, SuccessItem.AtlasType.Hero);
				si.Add(item);
			}
			else if(activityReward[i].type == (int)GlobalDef.BagType.PotionItem)
			{
				int tmpType = activityReward[i].type;
				int tmpItem = activityReward[i].item;
				int tmpNumber = activityReward[i].number;
				PotionItem newItem = (PotionItem)GlobalFunc.createItemByType(tmpType,tmpItem);
				newItem.haveNum = (ObscuredInt)tmpNumber;
				
				// The three function-medicine ids and the first exp-medicine id go to their own
				// UserData stores and are saved there; any other potion goes into the Cookie bag.
				if (tmpItem == GlobalData.FUNCTION_MEDICINE_ID[0]
					|| tmpItem == GlobalData.FUNCTION_MEDICINE_ID[1]
					|| tmpItem == GlobalData.FUNCTION_MEDICINE_ID[2])
				{
					UserData.instance.AddMedicineByID(tmpItem, tmpNumber);
					UserData.instance.SaveMedicineData();
				}
				else if (tmpItem == GlobalData.FUNCTION_EXP_MEDICINE_ID[0])
				{
					UserData.instance.AddExpMedicine(tmpItem, tmpNumber);
					UserData.instance.SaveExpMedicineData();
				}
				else
				{
					//这边就是奖励药水，直接加对应的料理背包就可以
					BagStruct aBag = MonoInstancePool.getInstance<BagManager>(true, null).getBagByType((int)GlobalDef.BagType.Cookie);
					aBag.addItem(newItem, UDStatistics.DataKey.ItemByOther);
					
					BagManager.instance.saveData();//保存
				}

				SuccessItem item = new SuccessItem(newItem.icon,newItem.Name,(int)newItem.haveNum, SuccessItem.AtlasType.Default);
				si.Add(item);
			}
			else
			{
				// Remaining types build an item with number as its count. Equipment goes to the
				// equipment bag and anything else to the bag of its own type; among these, only
				// equipment and materials are shown. Afterwards the bag of that type is saved.
				int itemId=activityReward[i].item;
				BaseItem aItem=GlobalFunc.createItemByType(activityReward[i].type,itemId);
				aItem.haveNum=(ObscuredInt)activityReward[i].number;

				if(activityReward[i].type==(int)GlobalDef.BagType.Equipment)
				{
					EquipmentBag bag=BagManager.instance.getEquipmentBag();
					bag.AddItem(aItem as EquipmentItem);

					StaticEquipment staticEquipment= StaticEquipment.Instance();
					SuccessItem item = new SuccessItem(staticEquipment.getStr(itemId,"icon"),staticEquipment.getStr (itemId, "name"),activityReward[i].number, SuccessItem.AtlasType.Equipment);
					si.Add(item);
				}
				else
				{
					if(activityReward[i].type == (int)GlobalDef.BagType.Material)
					{
						StaticMaterial staticMaterial=StaticMaterial.Instance();
						SuccessItem item = new SuccessItem(staticMaterial.getStr(itemId,"icon"),staticMaterial.getStr (itemId, "name"),activityReward[i].number, SuccessItem.AtlasType.Default);
						si.Add(item);
					}
					BagStruct bag=MonoInstancePool.getInstance<BagManager>(true, null).getBagByType(activityReward[i].type);
					bag.addItem(aItem, UDStatistics.DataKey.ItemByOther);
				}
				BagManager.instance.saveByType(activityReward[i].type);
			}

		}



        if (si.Count > 0 && parent != null)
        {
            UIShowSuccessWindow.instance.Show(parent, si.ToArray());
        }
	}
	
	/// <summary>
	/// 支持到第几档的装备强化
	/// </summary>
	public int checkReinforcementEquip()
	{
		bool m_is=false;
		// These tier lookups return the value of the first matching content found while
		// enumerating activityContent, or 0 when none is loaded.
		foreach (KeyValuePair<int, Content> item in activityContent)
		{
			if(item.Value.type==(int)GlobalDef.ActivityTypeID.INTENSIFY_ID)//4表示装备强化
			{
				m_is=true;
				return item.Value.value;
			}
		}
		return 0;
	}
	
	/// <summary>
	/// 支持到第几档的修炼助手
	/// <summary>
	public int checkTrainAssistantActivity()
	{
		bool m_is=false;
		foreach (KeyValuePair<int, Content> item in activityContent)
		{
			if(item.Value.type==(int)GlobalDef.ActivityTypeID.TRAIN_ID)//5表示修炼助手
			{
				m_is=true;
				return item.Value.value;
			}
		}
		return 0;
	}
	
	/// <summary>
 	/// 检查支持的抽奖倍数
 	/// <summary>
	public int checkLotterDoubleActivity()
	{
		bool m_is=false;
		foreach (KeyValuePair<int, Content> item in activityContent)
		{
			if(item.Value.type==(int)GlobalDef.ActivityTypeID.DRAWLIEUTENANT_ID)//7表示抽奖倍数
			{
				m_is=true;
				return item.Value.value;
			}
		}
		return 0;
	}


    /// <summary>
    /// 检查是否打开了首充特惠的活动
    /// </summary>
    public bool checkFirstChargeActivity()
    {
        bool m_is = false;
        foreach (KeyValuePair<int, Content> item in activityContent)
        {
            // Unlike the other scans this one does not stop at the first match, but the result is
            // the same.
            if (item.Value.type == (int)GlobalDef.ActivityTypeID.FIRSTCHARGE)//10表示首充特惠
            {
                m_is = true;
            }
        }
        return m_is;
    }


    public void updateFirstChargeActivity()
    {
        // Delegates to ActivityData, which sets the stored flag when a first-charge content exists
        // and reruns the completion check.
        ActivityData.getInstance().updateFirstChargeActivity();
    }

	
	public int checkEndlessDoubleActivity()
	{
		bool m_is=false;
		foreach (KeyValuePair<int, Content> item in activityContent)
		{
			if(item.Value.type==(int)GlobalDef.ActivityTypeID.ENDLESS_MODE_ID)//8表示无尽模式
			{
				m_is=true;
				return item.Value.value;
			}
		}
        // With no endless-mode content the result is 1 rather than 0; checkExprienceActivity
        // returns 1 in the same case.
        return 1;
    }

	
	public int checkExprienceActivity()
	{
		bool m_is=false;
		foreach (KeyValuePair<int, Content> item in activityContent)
		{
			if(item.Value.type==(int)GlobalDef.ActivityTypeID.MPOWERMENT_ID)
			{
				m_is=true;
				return item.Value.value;
			}
		}
	    return 1;
	}
	
	
	public void resetActivityData()
	{
		bool charge =false;
		bool consume =false;
		bool lottery =false;
		bool specialLottery =false;
		
		
		// Finds which counter categories have at least one content; raw codes 0, 1, 3 and 11 map
		// to the same PlayerPrefsX keys that checkActivityCompleted reads for those codes.
		foreach (KeyValuePair<int, Content> item in activityContent)
		{
			switch (item.Value.type) 
			{
				case 0:
					charge=true;
				break;
				case 1:
					consume=true;
				break;
				case 3:
					lottery=true;
				break;
				case 11:
					specialLottery=true;
				break;
			}
		}
		// A category with no content loses its total both in PlayerPrefsX and in the mirrored
		// field, so a later activity of that kind starts from 0. The first-charge flag is not
		// reset here.
		if(charge==false)
		{
			PlayerPrefsX.SetInt("chargeNumber",0);
			this.chargeNumber=0;
		}
		if(consume==false)
		{
			PlayerPrefsX.SetInt("consumeNumber",0);
			this.consumeNumber=0;
		}
		if(lottery==false)
		{
			PlayerPrefsX.SetInt("LotteryNumber",0);
			this.lotteryNumber=0;
		}
		if(specialLottery==false)
		{
			PlayerPrefsX.SetInt("SpecialLotteryNumber",0);
			this.specialLotteryNumber=0;
		}
	}

    public void SaveData()
    {
        // Writes the mirrored fields, then the claimed-id array, and flushes through
        // GlobalFunc.SaveData.
        PlayerPrefsX.SetInt("chargeNumber", this.chargeNumber);
        PlayerPrefsX.SetInt("consumeNumber", this.consumeNumber);
        PlayerPrefsX.SetInt("LotteryNumber", this.lotteryNumber);
        PlayerPrefsX.SetInt("SpecialLotteryNumber", this.specialLotteryNumber);
        PlayerPrefsX.SetInt("FirstChargeActivity", this.firstChargeActivity);

        SaveDataNew();
    }

    public void ReadData()
    {
        // Loads the fields. The claimed set is replaced only if its array key exists; otherwise
        // activityTakenDict keeps what it holds.
        this.chargeNumber = PlayerPrefsX.GetInt("chargeNumber");
        this.consumeNumber = PlayerPrefsX.GetInt("consumeNumber");
        this.lotteryNumber = PlayerPrefsX.GetInt("LotteryNumber");
        this.specialLotteryNumber = PlayerPrefsX.GetInt("SpecialLotteryNumber");
        this.firstChargeActivity = PlayerPrefsX.GetInt("FirstChargeActivity");

        ReadDataNew();
    }


    private void SaveDataNew(bool bWrite = true)
    {
        // Stores the claimed ids under the activity entry of UserDataDef.UserProName; passing
        // bWrite false skips the final GlobalFunc.SaveData.
        PlayerPrefsX.SetIntArray(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_ACTIVITY], serializeArrData());

        if (bWrite)
        {
            GlobalFunc.SaveData();
        }
    }

    //序列化成Int32数组
    List<int> data = new List<int>();
    private int[] serializeArrData()
    {
        // The shared list is cleared and refilled on each call, and only ids mapped to true are
        // written.
        data.Clear();

        foreach (KeyValuePair<int, bool> item in activityTakenDict)
        {
            if (item.Value == true)
            {
                data.Add(item.Key);
            }
        }

        return data.ToArray();
    }

    private void ReadDataNew()
    {
        string PlayProName = UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_ACTIVITY];
        if (PlayerPrefsX.hasKey(PlayProName))
        {
            int[] arr = PlayerPrefsX.GetIntArray(PlayProName);
            parseArrData(arr);
        }
    }

    //反序列化
    private void parseArrData(int[] arr)
    {
        data.Clear();
        // Replaces the claimed set with the array's ids; a repeated id in the array makes
        // Dictionary.Add throw.
        activityTakenDict.Clear();

        for (int i = 0; i < arr.Length; i++)
        {
            int nActivityID = arr[i];
            activityTakenDict.Add(nActivityID, true);
        }
    }

    private bool HasTaken(int _activityID)
    {
        bool nFlag = false;

        // A nonzero per-id key settles it; otherwise, presence in activityTakenDict counts as
        // claimed regardless of its bool.
        nFlag = PlayerPrefsX.GetInt(_activityID.ToString()) == 0 ? false : true;
        
        if (!nFlag)
        {
            nFlag = activityTakenDict.ContainsKey(_activityID);
        }

        return nFlag;
    }

    private void addTaken(int _activityID)
    {
        // Sets or inserts the id, then saves the array and flushes at once.
        if (activityTakenDict.ContainsKey(_activityID))
        {
            activityTakenDict[_activityID] = true;
        }
        else
        {
            activityTakenDict.Add(_activityID, true);
        }

        SaveDataNew();
    }

}
