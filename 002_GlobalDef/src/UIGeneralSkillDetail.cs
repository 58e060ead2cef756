using UnityEngine;
using System.Text;

// Skill detail pop-up of the general screen: the training skill, the active skill, or all passive skills of a hero.
public class UIGeneralSkillDetail : MonoBehaviour
{
	public UILabel skillName;
	public UILabel skillInfo;

	private bool m_bShown;

	public bool bShown { get { return m_bShown; } }

	public void MyInit()
	{
		Hide(false);
	}

	public void Show(HeroData heroData, int skillType)
	{
		string name = string.Empty;
		StringBuilder info = new StringBuilder();
		if (skillType == 0)
		{
			name = TextDataManager.GetStrFromStaticData(StaticTrain.Instance(), heroData.trainid, "name");
			info.Append(TextDataManager.GetStrFromStaticData(StaticTrain.Instance(), heroData.trainid, "description"));
		}
		else
		{
			// The first learned skill is the active one and every later one is passive, as UIGeneralProperty lays them out.
			int num = heroData.GetSkillCount();
			int from = skillType == (int)SkillManager.SkillType.ACTIVE ? 0 : 1;
			int to = skillType == (int)SkillManager.SkillType.ACTIVE ? Mathf.Min(1, num) : num;
			for (int i = from; i < to; ++i)
			{
				int id = heroData.getSkillByIdx(i).templateID;
				string n = TextDataManager.GetStrFromStaticData(StaticSkill.Instance(), id, "name");
				string d = TextDataManager.GetStrFromStaticData(StaticSkill.Instance(), id, "describe");
				if (i == from)
				{
					name = n;
				}
				else
				{
					info.Append("\n" + n + ": ");
				}
				info.Append(d);
			}
		}
		if (skillName) skillName.text = name;
		if (skillInfo) skillInfo.text = info.ToString();
		m_bShown = true;
		SafeGameObject.SetActiveSafe(gameObject, true);
	}

	public void Hide(bool bAnim)
	{
		m_bShown = false;
		SafeGameObject.SetActiveSafe(gameObject, false);
	}
}
