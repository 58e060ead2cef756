/*
 * Maps a UI state value to a window and opens, switches or requests it. A click on the component
 * forwards its configured `uiState` to the static `Show`, unless the dialog panel is on screen.
 * `Show` either handles a state itself and returns (tips, HTTP requests, shop tab changes that
 * keep the shop open), or sets a window name. After the switch, a non-empty name is toggled:
 * hidden if already active, otherwise every window is hidden and the named one is shown. Shop
 * states call `ChangeTab` before that toggle, so the shop opens on the requested tab.
 */
using UnityEngine;

public class FuncWindowControl : MonoBehaviour
{
    /// <summary>
    /// Set per button in the inspector. `OnClick` casts it to int and `showWindow` casts it back,
    /// so a value with no case reaches `default`, leaves the name empty and does nothing.
    /// </summary>
    public GlobalDef.UIState uiState = GlobalDef.UIState.UI_NOT_OPEN;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnClick()
    {
        // The click is blocked only when all three checks hold. A dialog manager that exists but
        // has an inactive panel does not stop the window from opening.
        if (DialogManager.showed() && DialogManager.instance.gameObject.activeSelf && DialogManager.instance.pnlDialog.gameObject.activeSelf )
        {
            return;
        }
        showWindow((int)uiState);
    }

    public void showWindow(int state)
    {
		FuncWindowControl.Show((GlobalDef.UIState)state);
    }

    public void hideFirstLevelWindow()
    {
        FuncWindowControl.Hide();
    }

	public static void Show(GlobalDef.UIState panel)
	{
		// Read once here. A null or empty token stops the mail, activity and sign-in cases and
		// shows the networking tip instead.
		string token = UserData.instance.token;
		// Used only by the `UI_START` case; every other case goes through `UIManager.instance`.
		UIManager tempMgr = (UIManager)GameObject.FindObjectOfType(typeof( UIManager));
		Transform tempTransform = null;
		
		// An empty name tells the final step that there is nothing to toggle. Cases that send a
		// request or act directly leave it empty or return.
		string wndName = string.Empty;

		switch (panel)
		{
		case GlobalDef.UIState.UI_COMING_SOON:
			{
				UITipManager.instance.ShowNormal( "Tip_ComingSoon");
				return;
			}
		case GlobalDef.UIState.UI_START:
			{
				// Clears the screen and leaves `wndName` empty, so the method ends at the
				// empty-name check.
				tempMgr.hideAll();
                break;
			}
		case GlobalDef.UIState.UI_SHOP:
			{
                wndName = "ShopPanel2";
				break;
			}
		case GlobalDef.UIState.UI_SHOP_GOLD:
			{
				// `ChangeTab` to Gold runs in every branch. When the shop is already active the
				// case returns, so the toggle below never closes it. When the shop is not active,
				// the break leads to `hideAll` and showing the shop on the Gold tab.
				MainMenuManager.ShowScene ();

				wndName = "ShopPanel2";

				if (UIManager.instance.isActive (wndName) && ShopManager.instance.activeTab != (int)ShopManager.ListType.Diamond)
				{
					ShopManager.instance.ChangeTab(ShopManager.ListType.Gold);
					return;
				}

				if (UIManager.instance.isActive (wndName))
				{
					ShopManager.instance.ChangeTab(ShopManager.ListType.Gold);
					return;
				}
				else
				{
					ShopManager.instance.ChangeTab(ShopManager.ListType.Gold);
				}
				break;
			}
		case GlobalDef.UIState.UI_SHOP_DIMAOND:
			{
				MainMenuManager.ShowScene ();

				wndName = "ShopPanel2";
				// Same flow as the Gold case but with the Diamond tab. An active shop is switched
				// to Diamond and kept open.
				if (UIManager.instance.isActive (wndName) && ShopManager.instance.activeTab != (int)ShopManager.ListType.Gold)
				{
					ShopManager.instance.ChangeTab(ShopManager.ListType.Diamond);
					return;
				}
				if (UIManager.instance.isActive (wndName))
				{
					ShopManager.instance.ChangeTab(ShopManager.ListType.Diamond);
					return;
				}
				else
				{
					ShopManager.instance.ChangeTab(ShopManager.ListType.Diamond);
				}
				break;
			}
		case GlobalDef.UIState.UI_SHOP_GIFTBAG:
			{
				wndName = "ShopPanel2";
				// This case has no `ShowScene` call and no second active check. If the shop is
				// active on another tab, it switches to GiftBag and returns. If the shop is
				// already on GiftBag, the tab is set again, the break reaches the toggle, and the
				// shop is hidden.
				if (UIManager.instance.isActive (wndName) && ShopManager.instance.activeTab != (int)ShopManager.ListType.GiftBag)
				{
					ShopManager.instance.ChangeTab(ShopManager.ListType.GiftBag);
					return;
				}
				ShopManager.instance.ChangeTab(ShopManager.ListType.GiftBag);
				break;
			}
		case GlobalDef.UIState.UI_SHOP_FRIEND_MONEY:
			{
				MainMenuManager.ShowScene ();

				// The render-texture camera is resumed before the shop opens on the GodGeneral
				// tab. Otherwise the flow matches the Gold case.
				UIManager.ResumeRenderTextureCamera ();

				wndName = "ShopPanel2";

				if (UIManager.instance.isActive (wndName) && ShopManager.instance.activeTab != (int)ShopManager.ListType.GodGeneral)
				{
					ShopManager.instance.ChangeTab(ShopManager.ListType.GodGeneral);
					return;
				}
				
				if (UIManager.instance.isActive (wndName))
				{
					ShopManager.instance.ChangeTab(ShopManager.ListType.GodGeneral);
					return;
				}
				else
				{
					ShopManager.instance.ChangeTab(ShopManager.ListType.GodGeneral);
				}
				break;
			}
		case GlobalDef.UIState.UI_SHOP_FRIEND_GOLDEN:
			{
				MainMenuManager.ShowScene ();

				UIManager.ResumeRenderTextureCamera ();

				wndName = "ShopPanel2";

				// Same as the case above, but the tab is Fashion.
				if (UIManager.instance.isActive (wndName) && ShopManager.instance.activeTab != (int)ShopManager.ListType.Fashion)
				{
					ShopManager.instance.ChangeTab(ShopManager.ListType.Fashion);
					return;
				}			
				
				if (UIManager.instance.isActive (wndName))
				{
					ShopManager.instance.ChangeTab(ShopManager.ListType.Fashion);
					return;
				}
				else
				{
					ShopManager.instance.ChangeTab(ShopManager.ListType.Fashion);
				}
				break;
			}
		case GlobalDef.UIState.UI_MAIL:
			{
				// Without a token, shows the tip and returns. With a token, it sends the mail-list
				// request and leaves `wndName` empty, so no window is toggled here.
				if ( string.IsNullOrEmpty(token) )
				{
					UnityEngine.Debug.Log("start warning!");
					UITipManager.instance.ShowNormal( "Tip_NeedNetworking");
					return;
				}
				HttpMsgHandler.sendGetMailList(UserData.instance.token, true);
				break;
			}
		case GlobalDef.UIState.UI_TRAIN:
			{
				// Plain cases like this one only set a window name and break, leaving show or hide
				// to the toggle at the end.
				wndName = "TrainSys";
				break;
			}
		case GlobalDef.UIState.UI_ACHIEVEMENT:
			{
                wndName = "UIAchievementSysWnd";
				break;
			}
		case GlobalDef.UIState.UI_TASK_WINDOW:
			{
				break;
			}
		case GlobalDef.UIState.UI_ACTIVITY:
			{
				if(string.IsNullOrEmpty(token))
				{
					UITipManager.instance.ShowNormal( "Tip_NeedNetworking");
				}
				else
				{
					// 先获取活动列表，成功后再打开
					HttpMsgHandler.sendGetActivityList( token, true);
				}
				return;
			}
		case GlobalDef.UIState.UI_SETTING:
			{
				break;
			}
		case GlobalDef.UIState.UI_PRACTICE:
			{
				wndName = "EquipmentPanel";
				break;
			}
		case GlobalDef.UIState.UI_LIEUT_ATTRIBUTE:
			{
				wndName = "HeroSysProperty";
				MainMenuManager.ShowScene ();
                break;
			}
		case GlobalDef.UIState.UI_LIEUT_RANK:
			{
				// Sends the rank-list request and returns, so no window is toggled from this
				// method.
				HttpMsgHandler.sendRankList( UserData.instance.token, 0, true);
				return;
			}
		case GlobalDef.UIState.UI_LIEUT_EQUIP:
			{				
				break;
			}
		case GlobalDef.UIState.UI_LIEUT_SKILL:
			{
				break;
			}

		case GlobalDef.UIState.UI_GM_WINDOW:
			{
				wndName = "GM";
				break;
			}
		case GlobalDef.UIState.UI_GENERAL_INFO:
			{
				wndName = "GeneralSysWnd";
				break;
			}
		case GlobalDef.UIState.UI_GENERAL_SUMMON:
			{
				wndName = "GeneralLottery";
				break;
			}
		case GlobalDef.UIState.UI_VIP:
			{
				wndName = "VIP";
				break;
			}
		case GlobalDef.UIState.UI_FORTRESS_WINDOW:
			{
				wndName = "FortressTaskPanel";
				break;
			}
		case GlobalDef.UIState.UI_DAILY_TASK_WINDOW:
			{
				wndName = "UIDailyTaskSysWnd";
				break;
			}
		case GlobalDef.UIState.UI_SKILL_WND:
			{
                wndName = "SkillUpgradeWnd2";
				break;
			}
		case GlobalDef.UIState.UI_ENDLESS:
			{
				wndName = "pnl_EndLess";
				break;
			}
		case GlobalDef.UIState.UI_SIGNIN:
			{
                if (string.IsNullOrEmpty(token))
                {
                    UITipManager.instance.ShowNormal("Tip_NeedNetworking");
                }
                else
                {
                    wndName = "SignIn";
                    // 签到界面特殊处理，需要向后台发送请求，请求成功再打开界面
                    if (UIManager.instance.isActive(wndName))
                    {
                        UIManager.instance.hide(wndName);
                    }
                    else
                    {
                        HttpMsgHandler.sendSignInInfo(token, true);
                        SignInDataManager.getInstance().showSignIn = true;
                        SignInDataManager.getInstance().signinFirstShow = false;
                    }
                }
				return;
			}
		case GlobalDef.UIState.UI_LIEUTCARD:
			{
                wndName = "LieutCardCtrl";
				break;
			}
		case GlobalDef.UIState.UI_ACCOUNT:
            {
                // Picks `AccountUnlock` when a local account already exists, otherwise `Account`.
                if (LocalData.instance().existLocalAccount())
                {
                    wndName = "AccountUnlock";
                }
                else
                {
                    wndName = "Account";
                }
                break;
            }
		case GlobalDef.UIState.UI_MANAGE:
			{
				wndName = "DungeonStarAwardSysWnd";
				break;
			}
		case GlobalDef.UIState.UI_DIAMOND_NOTENOUGH:			
			{
				wndName = "BuyGodEquip";
				break;
			}
		case GlobalDef.UIState.UI_LEVEL_GIFT:
			{
				wndName = "GetLevelGiftPanel";
				break;
			}
		case GlobalDef.UIState.UI_GIFT_1:
            {
                // `UI_GIFT_1` to `UI_GIFT_6` read `Gifts[0]` to `Gifts[5]`, so `Gifts` needs at
                // least that many entries. The id is stored in `currentBagId` before the window
                // opens. An id of -10000 selects `BuyGodEquip` instead of `GetGiftBagPanel`.
                GiftBagDataManager.instance.currentBagId = MainMenuManager.instance.Gifts[0].id;
                if (GiftBagDataManager.instance.currentBagId == -10000)
                {
                    wndName = "BuyGodEquip";
                }
                else
                {
                    wndName = "GetGiftBagPanel";
                }
                break;
            }
		case GlobalDef.UIState.UI_GIFT_2:
            {
				GiftBagDataManager.instance.currentBagId = MainMenuManager.instance.Gifts[1].id;
                if (GiftBagDataManager.instance.currentBagId == -10000)
                {
                    wndName = "BuyGodEquip";
                }
                else
                {
                    wndName = "GetGiftBagPanel";
                }
                break;
            }
		case GlobalDef.UIState.UI_GIFT_3:
            {
				GiftBagDataManager.instance.currentBagId = MainMenuManager.instance.Gifts[2].id;
                if (GiftBagDataManager.instance.currentBagId == -10000)
                {
                    wndName = "BuyGodEquip";
                }
                else
                {
                    wndName = "GetGiftBagPanel";
                }
                break;
            }
		case GlobalDef.UIState.UI_GIFT_4:
            {
				GiftBagDataManager.instance.currentBagId = MainMenuManager.instance.Gifts[3].id;
                if (GiftBagDataManager.instance.currentBagId == -10000)
                {
                    wndName = "BuyGodEquip";
                }
                else
                {
                    wndName = "GetGiftBagPanel";
                }
                break;
            }
		case GlobalDef.UIState.UI_GIFT_5:
            {
				GiftBagDataManager.instance.currentBagId = MainMenuManager.instance.Gifts[4].id;
                if (GiftBagDataManager.instance.currentBagId == -10000)
                {
                    wndName = "BuyGodEquip";
                }
                else
                {
                    wndName = "GetGiftBagPanel";
                }
                break;
            }
		case GlobalDef.UIState.UI_GIFT_6:
            {
				GiftBagDataManager.instance.currentBagId = MainMenuManager.instance.Gifts[5].id;
                if (GiftBagDataManager.instance.currentBagId == -10000)
                {
                    wndName = "BuyGodEquip"; 
                }
                else
                {
                    wndName = "GetGiftBagPanel";
                }
                break;
            }
		case GlobalDef.UIState.UI_NOTICE:
			{
                Debug.Log("case ui notice");
				// Sends the notice request and keeps `wndName` empty, so nothing is toggled
				// afterwards.
				HttpMsgHandler.sendNotificationRequest (true);
				break;
			}
		case GlobalDef.UIState.UI_PVP:
			{
				HttpMsgHandler.SendGetPVPListReq();
				break;
			}
		case GlobalDef.UIState.UI_PVP_LEVELUP:
			{
				wndName = "PVP_UI_Level_UP";
				break;
			}
		case GlobalDef.UIState.UI_FIRST_CHARGE:
			{
				wndName = "UIFirstCharge";
				break;
			}
		case GlobalDef.UIState.UI_Setting:
			{
				wndName = "pnl_settingMainMenu";
				break;
			}
		case GlobalDef.UIState.UI_DIAMOND_CARD:
			{
				wndName = "UIDiamondCard";
				break;
			}
		case GlobalDef.UIState.UI_ArcadeRank:
			{
				bool bRequest =ArcadeRankManager.Instance().Request();
				if(bRequest)
				{//此时有连接服务器，则由服务器回调打开界面(见HttpMsgHandler.SendGetArcadeRankReq)
					ArcadeRankManager.Instance().bEnterArcadeUI = true;
				}
				else
				{//没有网络连接，则跳过请求直接打开界面
					wndName = "UI_JieJiManager";
				}
				break;
			}
		case GlobalDef.UIState.UI_CUSTOME_FACE:
			{
				wndName = "CustomPanel";
				break;
			}
		case GlobalDef.UIState.UI_HEAD_SETTING:
			{
				// Shown directly, without `hideAll` and without a toggle, because `wndName` stays
				// empty.
				UIManager.instance.show("UIHeadSetting", true);
				break;
			}
		case GlobalDef.UIState.UI_PLUNDER:
			{
                // Only sends the match request. `ShowPlunder` below is the separate entry that
                // opens the plunder window.
                HttpMsgHandler.SendPlunderMatch();
				break;
			}
        case GlobalDef.UIState.UI_ACCOUNT_DATA:
            {
                wndName = "AccountData";
                
                break;
            }
		default:
			{
				break;
			}
		}
		
		if( string.IsNullOrEmpty(wndName) ) return;

		// Acts as a toggle. Example: pressing the VIP button once hides all windows and shows
		// `VIP`; pressing it again finds `VIP` active and hides it.
		if ( UIManager.instance.isActive( wndName ))
		{
			UIManager.instance.hide( wndName );
		}
		else
		{
			UIManager.instance.hideAll();
            
            UIManager.instance.show( wndName, true);
		}
    }
	
	public static void Hide()
    {
    }


    /// <summary>
    /// Unlike `Show`, this does not toggle: it always hides everything and shows `UIPlunder`.
    /// </summary>
    public static void ShowPlunder()
    {
        UIManager.instance.hideAll();
        UIManager.instance.show("UIPlunder", true);
    }


}
