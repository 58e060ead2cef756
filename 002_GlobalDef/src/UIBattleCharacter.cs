using UnityEngine;
using System.Collections.Generic;

// One portrait of the battle HUD: icon, HP bar and the skill buttons of a hero or general.
public class UIBattleCharacter : MonoBehaviour
{
	[SerializeField]
	protected UISprite sprIcon;
	[SerializeField]
	protected UISlider sldHP;
	[SerializeField]
	protected List<UIBattleSkill> skills = new List<UIBattleSkill>();

	protected Character target;

	// A null character hides the portrait. Each button gets the next active (non-gesture) skill, or none.
	public void Init(Character target)
	{
		this.target = target;
		if (target == null)
		{
			SafeGameObject.SetActiveSafe(gameObject, false);
			return;
		}
		SafeGameObject.SetActiveSafe(gameObject, true);
		target.LoginEventOnPropChange(EventHp, GlobalDef.NewHeroProperty.PRO_HP);

		Player player = target as Player;
		List<SkillItem> items = new List<SkillItem>();
		if (player != null)
		{
			if (sprIcon)
				sprIcon.spriteName = player.iconNameByBattle;
			foreach (SkillItem item in player.heroData.GetSkillManager().normalSkills)
			{
				if (item != null && item.data.bActive)
					items.Add(item);
			}
		}
		int count = 0;
		for (int i = 0; i < skills.Count; i++)
		{
			if (skills[i] == null)
				continue;
			SkillItem item = i < items.Count ? items[i] : null;
			skills[i].Init(player, item);
			if (item != null)
				count++;
		}
		skills.RemoveAll(s => s == null || !s.enabled);
		SetSkillInfo(count);
	}

	void OnDestroy()
	{
		if (target != null)
			target.LogoutEventOnPropChange(EventHp, GlobalDef.NewHeroProperty.PRO_HP);
	}

	void EventHp(float cur, float addValue, float max)
	{
		if (sldHP)
			sldHP.value = max > 0f ? cur / max : 0f;
	}

	public List<UIBattleSkill> GetSkills()
	{
		return skills;
	}

	protected virtual void SetSkillInfo(int count)
	{
	}
}
