// A boss monster: its data is the boss table's (AI phases by HP, animation speeds).
using UnityEngine;

public class Boss : Enemy
{
	protected override void Awake()
	{
		m_data = new BossData();
		base.Awake();
		m_unitType = enCharacterType.CHAR_TYPE_BOSS;
	}
}
