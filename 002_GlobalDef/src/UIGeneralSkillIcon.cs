using UnityEngine;

// One skill icon in the general property panel; a click opens the skill detail of its type.
public class UIGeneralSkillIcon : MonoBehaviour
{
	public UISprite icon;
	public GameObject selectSign;

	// 0 is the training skill, otherwise a SkillManager.SkillType value.
	public int mySkillType;
	private int m_skillId;

	public int skillId { get { return m_skillId; } }

	public void Show(int _id, int skillType)
	{
		m_skillId = _id;
		mySkillType = skillType;
		if (icon)
		{
			icon.spriteName = skillType == 0 ? StaticTrain.Instance().getStr(_id, "icon") : StaticSkill.Instance().getStr(_id, "icon");
		}
		SetSelect(false);
		SafeGameObject.SetActiveSafe(gameObject, true);
	}

	public void Hide()
	{
		SafeGameObject.SetActiveSafe(gameObject, false);
	}

	public void SetSelect(bool bSelect)
	{
		SafeGameObject.SetActiveSafe(selectSign, bSelect);
	}

	void OnClick()
	{
		UIGeneralManager mng = UIGeneralManager.Instance();
		if (mng != null)
		{
			mng.ShowSkillDetail(this);
		}
	}
}
