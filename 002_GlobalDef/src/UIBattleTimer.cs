/*
 * Shows the level countdown for timed level types. SetUI subscribes EventTimer to LevelFlowCtrl's
 * countdown. EventTimer writes the remaining time as mm:ss and, once it drops below
 * timerChangeColor, starts blinking the label between timerColor and its original color.
 */
using UnityEngine;
using System;

public class UIBattleTimer : MonoBehaviour
{
	/// <summary>
	/// 倒计时标签
	/// </summary>
	public UILabel labTimer;

	/// <summary>
	/// 计时少时的颜色
	/// </summary>
	public Color timerColor;

	/// <summary>
	/// 倒计时改变的时间点
	/// </summary>
	public int  timerChangeColor = 10;

	/// <summary>
	/// 改变颜色的间隔
	/// </summary>
	public float timeSwitchColor = 0.5f;

	private Color oldColor;
	private bool isEnableEffect = false;

	/// <summary>
	/// 是否竞技场隐藏----用做按钮模式的关闭
	/// </summary>
	[SerializeField]
	private bool hideByArena = false;

	void Start ()
	{
		// Timers marked hideByArena are disabled in PVP levels before SetUI runs, so they never
		// subscribe.
		if( hideByArena && LevelData.IsPVPMode )
		{
			SafeGameObject.SetActiveSafe( gameObject , false );
			return;
		}
		SetUI();
	}

    /// <summary>
    /// UI表现
    /// </summary>
    void SetUI()
    {

        GlobalDef.LevelType type = LevelData.levelType;

        if (type == GlobalDef.LevelType.TimeLimit || type == GlobalDef.LevelType.Arena || (type == GlobalDef.LevelType.Plunder))
        {
            SafeGameObject.SetActiveSafe(gameObject, true);
            LevelFlowCtrl.instance.eventCountDownTimer += EventTimer;
        }
        else
        {
            SafeGameObject.SetActiveSafe(gameObject, false);
        }
    }

	void EventTimer ( float time )
	{
		if( labTimer )
		{
			// isEnableEffect makes the blink start only once; oldColor keeps the pre-blink color
			// for EffectDownTimer to swap back to.
			if( !isEnableEffect && time < timerChangeColor )
			{
				oldColor = labTimer.color;
				labTimer.color = timerColor;
				isEnableEffect = true;
				InvokeRepeating( "EffectDownTimer" , 0f , timeSwitchColor );
			}

			if( !labTimer.enabled )
			{
				labTimer.enabled = true;
			}
			TimeSpan ts = new TimeSpan( 0 , 0 , Mathf.CeilToInt( time ) );
			// Rounds up and drops the hours part: 64.2 s becomes 65 s, formatted "00:01:05" and
			// shown as "01:05".
			labTimer.text = ts.ToString().Substring( 3 );
		}
	}

	void EffectDownTimer ()
	{
		if( labTimer.color == timerColor )
		{
			labTimer.color = oldColor;
		}
		else
		{
			labTimer.color = timerColor;
		}
	}
}
