// The registry of the battle's main objects: my hero, general and convoy, the PVP enemy's hero and general, the cameras and the skill configs.
using UnityEngine;

public class ObjectManager
{
	public static MyPlayer myPlayer;
	public static Character myGeneral;
	public static Character myConvoy;
	public static Character enemyPlayer;
	public static Character enemyGeneral;
	public static Camera mainCamera;
	public static UICamera uiCamera;

	// The skill editor's configs, loaded from their prefab the first time they are asked for.
	private static SkillConfigs s_skillConfigs;
	public static SkillConfigs skillConfigs
	{
		get
		{
			if (s_skillConfigs == null)
			{
				s_skillConfigs = Resources.Load(AllStrings.PATH_SKILL_CONFIG, typeof(SkillConfigs)) as SkillConfigs;
			}
			return s_skillConfigs;
		}
	}
}
