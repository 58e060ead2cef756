// Which side and kind a unit is: my hero and its attendant (general), monsters, bosses, buildings, the PVP enemy hero and its attendant.
public enum enCharacterType
{
	CHAR_TYPE_MYPLAYER,
	CHAR_TYPE_ATTENDANT,
	CHAR_TYPE_ENEMY,
	CHAR_TYPE_BOSS,
	CHAR_TYPE_BUILD,
	CHAR_TYPE_ENEMY_PLAYER,
	CHAR_TYPE_ENEMY_ATTENDANT,
}
