/*
 * Keeps three arcade hero setups read from the StaticArcade_init table, each with a hero type,
 * weapon, fashion and four skill ids, and records which hero template is selected.
 */
using UnityEngine;

public class Data_JiejiHeroManager : MonoBehaviour
{
    static Data_JiejiHeroManager _instance = null;
    /// <summary>
    /// Builds the shared instance on the first call and loads the templates at once, so the slots
    /// are filled before any caller receives it.
    /// </summary>
    public static Data_JiejiHeroManager Instance()
    {
        if(ReferenceEquals(_instance, null))
        {
            _instance = new Data_JiejiHeroManager();
            _instance.LoadTemplate();
        }
        return _instance;
    }
    public ArcadeInfo[] m_arcadeInfos = new ArcadeInfo[3];

    public int CurSelectHeroTemplateID
    {
        get;
        set;
    }

    public ArcadeInfo GetArcadeHeroInfoByIdx(int idx)
    {
        return m_arcadeInfos[idx];
    }

    public void LoadTemplate()
    {
        // Table rows 1 to 3 fill array slots 0 to 2; the array holds exactly three, so
        // GetArcadeHeroInfoByIdx accepts only 0, 1 or 2.
        for(int j = 1; j <= 3; j++)
        {
            m_arcadeInfos[j-1].hero_type = StaticArcade_init.Instance().getInt(j, "hero_type");
            m_arcadeInfos[j - 1].weapon_id = StaticArcade_init.Instance().getInt(j, "weapon_id");
            m_arcadeInfos[j - 1].fashion_id = StaticArcade_init.Instance().getInt(j, "fashion_id");
            m_arcadeInfos[j - 1].skill1_id = StaticArcade_init.Instance().getInt(j, "skill1_id");
            m_arcadeInfos[j - 1].skill2_id = StaticArcade_init.Instance().getInt(j, "skill2_id");
            m_arcadeInfos[j - 1].skill3_id = StaticArcade_init.Instance().getInt(j, "skill3_id");
            m_arcadeInfos[j - 1].skill4_id = StaticArcade_init.Instance().getInt(j, "skill4_id");
        }
    }

}
