/*
 * Fills a plunder player card from one PlunderPlayerDataSimple, skipping any label or sprite left
 * unassigned in the inspector.
 */
using UnityEngine;
using VitServer;

// Player card of the plunder screen: name, level, power, VIP and head icon.
public class UIPlunderPlayerInfo : MonoBehaviour
{
	[SerializeField]
	protected UILabel playerName;
	[SerializeField]
	protected UILabel level;
	[SerializeField]
	protected UILabel fightPower;
	[SerializeField]
	protected UILabel vip;
	[SerializeField]
	protected UISprite head;

	public virtual void SetData(PlunderPlayerDataSimple _data)
	{
		if (playerName) playerName.text = _data.name;
		if (level) level.text = _data.level.ToString();
		if (fightPower) fightPower.text = _data.fightPower.ToString();
		if (vip) vip.text = _data.vip.ToString();
		// The head id becomes a sprite name through HeadSetting.GetSpriteName, the same mapping
		// the head setting screen uses.
		if (head) head.spriteName = HeadSetting.GetSpriteName(_data.head);
	}
}
