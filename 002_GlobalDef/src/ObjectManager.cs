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

	// The UI camera of the scene, found the first time it is asked for.
	private static UICamera s_uiCamera;
	public static UICamera uiCamera
	{
		get
		{
			if (s_uiCamera == null)
			{
				s_uiCamera = Object.FindObjectOfType(typeof(UICamera)) as UICamera;
			}
			return s_uiCamera;
		}
	}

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
