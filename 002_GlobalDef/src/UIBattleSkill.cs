/*
 * Drives one active-skill button. Init binds it to a player and a SkillItem and subscribes to
 * cooldown, skill-stone count, buff and can-use-skill events; each event updates one of the flags
 * that canUse combines and refreshes masks, labels and icon tint. A click casts only when the
 * SkillItem and canUse both allow it, then notifies UIBattleManager. OnDestroy removes the
 * cooldown and buff subscriptions.
 */
using UnityEngine;
using System;

public class UIBattleSkill : MonoBehaviour
{
    public Transform GuidecostIcon;
    [SerializeField]
    private UISprite mIcon;
    [SerializeField]
    private UISprite mCDMask;
    [SerializeField]
    private UILabel mLabCD;
    [SerializeField]
    private UISprite mMPMask;
    [SerializeField]
    private UISprite mWaitMask;
    [SerializeField]
    private GameObject efCDFinish;
    [SerializeField]
    private Color mColorWhenMP = Color.white;
    [SerializeField]
    private UILabel labCost;

    private Player player;
    private SkillItem skillItem;
    bool isCD;
    /// <summary>
    /// Result of the last stone-count check; read through hasSkillStone, which also reports true
    /// while the no-cost buff is active.
    /// </summary>
    bool hasStoneForItem;
    bool canUseSkillByState = true;  // 天赋模式冰冻时不能放技能
    private bool mIsBuffNoSkillStone = false;   // 5级时 前2个主动技能会有无消耗的buff 疾风和暴风

    bool canUse
    {
        get
        {
            // All four must hold: state allows skills, enough stones or the free buff, no
            // cooldown, and the game not paused.
            return canUseSkillByState && hasSkillStone && !isCD && !GameCtrl.isPause;
        }
    }

    bool hasSkillStone
    {
        get
        {
            bool flag = hasStoneForItem;
            if (isBuffNoSkillStone)
            {
                flag = true;
            }
            return flag;
        }
        set
        {
            hasStoneForItem = value;
        }
    }

    bool isBuffNoSkillStone
    {
        get
        {
            return mIsBuffNoSkillStone;
        }
        set
        {
            // The cost label changes only on a real change: 0 while the buff lasts, the item's
            // stone cost otherwise.
            if (value != this.mIsBuffNoSkillStone)
            {
                this.mIsBuffNoSkillStone = value;
                if (this.labCost)
                {
                    if (this.mIsBuffNoSkillStone)
                    {
                        this.labCost.text = "0";
                    }
                    else
                    {
                        this.labCost.text = this.skillItem.data.costSkillStone.ToString();
                    }
                }
            }
        }
    }

    public void Init(Player target, SkillItem item)
    {
        // A null item turns the button off and destroys this component; the icon, mask and label
        // are only disabled.
        if (item == null)
        {
            base.enabled = false;
            if (mIcon)
            {
                mIcon.enabled = false;
            }
            if (mCDMask)
            {
                mCDMask.enabled = false;
            }
            if (mLabCD)
            {
                mLabCD.enabled = false;
            }
            Debug.Log("item is null ", target);
            Destroy(this);
            return;
        }
        // The GameObject is renamed to skill_ plus the item's templateID.
        this.gameObject.name = "skill_" + item.templateID;
        player = target;
        skillItem = item;
        
        target.heroData.LoginEventForBuff(EventAddBuff, EventRemoveBuff);
        if (labCost)
        {
            labCost.text = item.data.costSkillStone.ToString();
        }
        if (mIcon)
        {
            mIcon.spriteName = item.data.icon;
        }

        // These subscriptions feed EventCDEffect, EventHasStone and EventCheckState; the cost
        // label and icon are set once above.
        item.LoginEventCD(EventCDEffect);
        SkillCtrl.instance.LoginEventOnSkillStone(EventHasStone);
        target.eventCanUseSkill += EventCheckState;
    }
    void OnDestroy()
    {
        if (skillItem != null)
        {
            skillItem.LogoutEventCD(EventCDEffect);
        }
        if (player)
        {
            player.heroData.LogoutEventForBuff(EventAddBuff, EventRemoveBuff);
        }
    }

    void OnClick()
    {
        OnSkill();
    }


    void OnSkill() {
        // 放技能需要视为击打目标
        if (skillItem.CanUse() && canUse)
        {
            // player.OnSkill decides whether the cast happened; only on success is the item told,
            // the manager notified and the ready effect hidden.
            bool flag = player.OnSkill(skillItem.templateID);
            if (flag)
            {
                skillItem.OnSkill();
                UIBattleManager.instance.OnSkill(player, skillItem.templateID);
                if (efCDFinish)
                {
                    SafeGameObject.SetActiveSafe(efCDFinish, false);
                }
            }
            else
            {
                Debuger.Log("Char Disable -----------------------");
            }
        }
	}

	void EventGlobalCD(bool isActive)
	{
		if(mWaitMask)
		{
			mWaitMask.enabled = isActive;
		}
	}

    void EventCDEffect(float cur, float max)
    {
        // Fraction of cooldown left, 0 when max is 0. Example: cur 2.3 of max 5 fills the mask to
        // 0.46 and the label shows 3 via CeilToInt; at cur 0 the mask and label hide and the ready
        // effect shows.
        float percent = max == 0 ? 0 : cur / max;

        isCD = (percent > 0);
        if (!isCD)
        {
            if (efCDFinish)
            {
                SafeGameObject.SetActiveSafe(efCDFinish, true);
            }
        }
        if (mCDMask)
        {
            mCDMask.enabled = isCD;
            mCDMask.fillAmount = percent;
        }

        if (mLabCD)
        {
            mLabCD.enabled = isCD;
            int data = Mathf.CeilToInt(cur);

            mLabCD.text = data.ToString();
        }
    }

    /// <summary>
    /// The MP mask uses hasSkillStone, so while the no-cost buff is active it stays hidden even
    /// with too few stones. Example: cost 2 and count 1 without the buff show the mask and tint the
    /// icon.
    /// </summary>
    void EventHasStone(int count)
    {
        // 符石小于1个时 也就没钱
        hasSkillStone = (count >= skillItem.data.costSkillStone);

        if (mMPMask)
        {
            mMPMask.enabled = !hasSkillStone;
        }

        RefreshIconState();
    }

    void EventCheckState(bool canUse)
    {
        canUseSkillByState = canUse;
        RefreshIconState();
    }

    void RefreshIconState()
    {
        // White only when state and stones allow the skill; cooldown and pause do not change the
        // tint.
        if (mIcon)
        {
            bool result = canUseSkillByState == true && hasSkillStone == true;
            mIcon.color = result ? Color.white : mColorWhenMP;
        }
    }

    private void EventAddBuff(BufferEvent buffType)
    {
        // Only UseSkillWithoutCostMP matters; other buff events are ignored.
        if (buffType == BufferEvent.UseSkillWithoutCostMP)
        {
            this.isBuffNoSkillStone = true;
        }
    }

    private void EventRemoveBuff(BufferEvent buffType)
    {
        if (buffType == BufferEvent.UseSkillWithoutCostMP)
        {
            this.isBuffNoSkillStone = false;
        }
    }
}
