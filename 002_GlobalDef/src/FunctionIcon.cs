/*
 * Drives one function button on a menu. It shows or hides the button and toggles a red-point
 * badge, a hint object and a gift effect. It also greys out or restores the icon sprites and the
 * collider. SetTimeLimit can turn the name label into a countdown: a once-per-second
 * InvokeRepeating writes h:mm:ss until the end time passes. It then removes the item from
 * GiftBagDataManager and asks the main menu to refresh its gift icons. SetFirstChargeTime runs a
 * separate per-second countdown to local midnight in timeCountDown.
 */
using UnityEngine;

public class FunctionIcon : MonoBehaviour
{
	public UISprite redPoint;
	public UISprite funcIcon;
    public UISprite funcIcon_2;
    public UISprite funcIcon_3;
    public UILabel name;

    //--hint
    [SerializeField]
    GameObject tipObj;

    //神秘商店礼包效果
    [SerializeField]
    GameObject giftEfObj;
	
    public int id = -1;

    void Start()
    {
    }

    void Update()
    {
    }

    public void SetEnabled(bool bEnabled)
    {
        if (bEnabled)
        {
            Show();
        }
        else
        {
            Hide();
        }
    }

    public void Show()
    {
        SafeGameObject.SetActiveSafe(gameObject, true);
    }

    public void Hide()
    {
        SafeGameObject.SetActiveSafe(gameObject, false);
    }

    public void showNewMsg()
    {
        redPoint.gameObject.SetActive(true);
    }

    public void hideNewMsg()
    {
        redPoint.gameObject.SetActive(false);
    }

    public void showGiftEf()
    {
        if (giftEfObj != null)
        {
            SafeGameObject.SetActiveSafe(giftEfObj, true);
        }

    }
    public void hideGiftEf()
    {

        if (giftEfObj != null)
        {
            SafeGameObject.SetActiveSafe(giftEfObj, false);
        }
    }

    /// <summary>
    /// Blocks clicks by disabling the first BoxCollider found on this object or its children, and
    /// tints every present icon gray; the name label is written and shown only when funcIcon is
    /// set.
    /// </summary>
    public void setFuncClose(string f_name)
	{
        if (funcIcon != null)
        {
            name.text = f_name;
            SafeGameObject.SetActiveSafe(name.gameObject, true);
            funcIcon.color = Color.gray;
            BoxCollider collider = GetComponentInChildren<BoxCollider>();
            if (collider != null)
            {
                collider.enabled = false;
            }
        }

        if (funcIcon_2 != null)
        {
            funcIcon_2.color = Color.gray;
        }

        if (funcIcon_3 != null)
        {
            funcIcon_3.color = Color.gray;
        }
	}

    /// <summary>
    /// Reverses setFuncClose. A non-empty f_name is written to the label but leaves its active
    /// state as it was; an empty one hides the label.
    /// </summary>
    public void setFuncOpen(string f_name = "")
	{
        if (funcIcon != null)
        {
            name.text = f_name;
            funcIcon.color = Color.white;
            BoxCollider collider = GetComponentInChildren<BoxCollider>();
            if (collider != null)
            {
                collider.enabled = true;
            }

            if (string.IsNullOrEmpty(f_name))
            {
                SafeGameObject.SetActiveSafe(name.gameObject, false);
            }
        }

        if (funcIcon_2 != null)
        {
            funcIcon_2.color = Color.white;
        }

        if (funcIcon_3 != null)
        {
            funcIcon_3.color = Color.white;
        }
	}



	public void ShowTip()
	{
		if(tipObj)
		{
			SafeGameObject.SetActiveSafe(tipObj, true);
		}
	}

	public void HideTip()
	{
		if(tipObj)
		{
			SafeGameObject.SetActiveSafe(tipObj, false);
		}
	}


	//--倒计时功能
	[SerializeField]
	private UILabel timeCountDown;
	
	private bool bTimeLimit = false;
	private System.Int64 timeEnd = 0;
	private int itemId = 0;
	
	/// <summary>
	/// Any earlier countdown is cancelled first, so repeated calls never stack two timers. _timeEnd
	/// is divided by 1000 before it is compared with GlobalFunc.getNowTimestamp, and the difference
	/// is split as seconds, so _timeEnd is expected in milliseconds.
	/// </summary>
	public void SetTimeLimit(bool bLimit, System.Int64 _timeEnd,int _itemID)
	{
		bTimeLimit = bLimit;
		CancelInvoke("UpdateTimeLimit");
		if(bTimeLimit)
		{
			timeEnd = _timeEnd/1000;
			itemId = _itemID;
			InvokeRepeating("UpdateTimeLimit",0,1.0f);
		}

        name.fontSize = bTimeLimit ? 20 : 25;
	}

	private void UpdateTimeLimit()
	{
		if(name && bTimeLimit)
		{
			
			System.Int64 currDate = GlobalFunc.getNowTimestamp();
			
			// Example: a timeLeft of 3725 gives hour 1, minute 2 and second 5, shown as 1:02:05.
			// Hours are not zero-padded and not capped at 24.
			System.Int64 timeLeft = timeEnd - currDate;
			
			if(timeLeft>0)
			{
				System.Int64 hour = timeLeft / 3600;
				timeLeft =timeLeft % 3600;
				System.Int64 minute = timeLeft / 60;
				timeLeft =timeLeft % 60;
				System.Int64 second = timeLeft;
				
				string timeLabel = string.Format("{0}:{1:D2}:{2:D2}", hour, minute,second);
				
				name.text = timeLabel;
			}
			else
			{
				// Once the end time is reached, the gift is dropped and the icons are refreshed
				// before the timer stops itself.
				GiftBagDataManager.instance.Remove(itemId);
				MainMenuManager.instance.refreshGiftIcon();

				CancelInvoke("UpdateTimeLimit");
			}
		}
	}

	public void SetFirstChargeTime(bool bEnable)
	{
		CancelInvoke("UpdateFirstChargeTime");
		if (bEnable)
		{
			InvokeRepeating("UpdateFirstChargeTime", 0, 1.0f);
		}
	}

	void UpdateFirstChargeTime()
	{
		if (timeCountDown)
		{
			System.DateTime date = System.DateTime.Today;
			System.DateTime resultDate = date.AddDays(1);

			System.DateTime CurDate = System.DateTime.Now;
			
			// Time until the next local midnight; at 22:30:15 the label reads 01:29:45.
			System.TimeSpan ts = resultDate - CurDate;

			timeCountDown.text = string.Format("{0:D2}:{1:D2}:{2:D2}",ts.Hours , ts.Minutes, ts.Seconds);
		}
	}
}
