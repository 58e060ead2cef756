/*
 * Stores the arcade award tiers, each with up to three reward items and a rank range, and works
 * out which tier the player's current arcade rank falls in. ArcadeRankManager.ParseNetData calls
 * RefreshSelfPhase after it sets the player's rank, so SetItems must have run before then for a
 * phase to be found.
 */
using UnityEngine;
using VitServer;
using System.Collections.Generic;

public class Data_JiejiAwardManager
{
    static Data_JiejiAwardManager _instance = null;
    public static Data_JiejiAwardManager Instance()
    {
        if (_instance == null)
        {
            _instance = new Data_JiejiAwardManager();
        }

        return _instance;
    }
    public int test;
    public List<ArcadeAward> m_items = new List<ArcadeAward>();
    public int CurAwardPhase
    {
        get;
        set;
    }

    void Start()
    {

    }

    /// <summary>
    /// Builds a new ArcadeAward for each entry and copies it field by field, so replacing fields on
    /// the passed elements later does not change m_items.
    /// </summary>
    public void SetItems(List<ArcadeAward> list)
    {
        m_items.Clear();
        for(int i = 0; i < list.Count;i++)
        {
            ArcadeAward new_item = new ArcadeAward();
            new_item.itemid1 = list[i].itemid1;
            new_item.itemid2 = list[i].itemid2;
            new_item.itemid3 = list[i].itemid3;
            new_item.type1 = list[i].type1;
            new_item.type2 = list[i].type2;
            new_item.type3 = list[i].type3;
            new_item.num1 = list[i].num1;
            new_item.num2 = list[i].num2;
            new_item.num3 = list[i].num3;
            new_item.rank_max = list[i].rank_max;
            new_item.rank_min = list[i].rank_min;
            m_items.Add(new_item);
        }
    }

    public void RefreshSelfPhase()
    {
        ArcadeRankItem selfData = ArcadeRankManager.Instance().GetSelfData();
        int rank = selfData.rank;
        this.CurAwardPhase = 0;
        for (int i = 0; i < m_items.Count; i++)
        {
            ArcadeAward item = m_items[i];
            // The range is half-open: with rank_min 4 and rank_max 11, ranks 4 to 10 match. If
            // ranges overlap, the last matching tier wins, and 0 means no tier matched.
            if(rank >= item.rank_min && rank < item.rank_max)
            {
                this.CurAwardPhase = i+1;
            }
        }

    }

    public ArcadeAward GetItemInfoByIdx(int idx)
    {
        return m_items[idx];
    }

    public int GetItemLength()
    {
        return m_items.Count;
    }

}
