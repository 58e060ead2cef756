// The skill upgrade screen; HeroSkillDataSource keeps the open one in uiMng.
using UnityEngine;

public class SkillUpgradeController2 : MonoBehaviour
{
}
