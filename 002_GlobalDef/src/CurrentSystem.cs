// Guide modules of the general screen, compared with GuideLocalData.curGuideModule.
public enum CurrentSystem
{
	HERO = 4,
	HERO_ADVANCE = 13,
}
