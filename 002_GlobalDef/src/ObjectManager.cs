// The registry of the battle's main objects: my hero, general and convoy, the PVP enemy's hero and general, the cameras and the skill configs.
using UnityEngine;

public class ObjectManager
{
	public static MyPlayer myPlayer;
	public static Character myGeneral;
	public static Character myConvoy;
	public static Character enemyPlayer;
	public static Character enemyGeneral;
	public static SkillConfigs skillConfigs;
	public static Camera mainCamera;
	public static UICamera uiCamera;
}
