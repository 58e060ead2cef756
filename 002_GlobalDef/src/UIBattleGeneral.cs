/*
 * Resizes a battle character's skill box to fit how many skills it holds, using three heights
 * tuned in the inspector.
 */
using UnityEngine;

public class UIBattleGeneral : UIBattleCharacter {

    [SerializeField]
    private UISprite sprSkillBox;
    [SerializeField]
    private int skill1 = 130;
    [SerializeField]
    private int skill2 = 216;
    [SerializeField]
    private int skill3 = 301;
	/// <summary>
	/// A count of 1, 2 or 3 picks skill1, skill2 or skill3; any other count leaves the height
	/// unchanged.
	/// </summary>
	protected override void SetSkillInfo(int count)
    {
        if (sprSkillBox)
        {
            if (count == 1)
            {
                sprSkillBox.height = skill1;
            }
            else if (count == 2)
            {
                sprSkillBox.height = skill2;
            }
            else if (count == 3)
            {
                sprSkillBox.height = skill3;
            }
        }
    }
}
