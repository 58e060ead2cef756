/*
 * Holds the arcade leaderboard shown to the player: Request sends a ranking request at most once
 * per ten seconds, and ParseNetData turns the reply into a row for the player plus a ranked list
 * of entries. The player's row mixes the reply's rank and area with values read from
 * ArcadeManager, UserData and HeadSetting. It then asks Data_JiejiAwardManager to recompute the
 * award phase from that rank. bDirty is set to true whenever the list is reset or refilled;
 * nothing here sets it back to false.
 */
using UnityEngine;
using System.Collections.Generic;
using VitServer;
using System;

public class ArcadeRankManager
{
    public ArcadeRankManager()
    {

    }
    static ArcadeRankManager _instance = null;
    /// <summary>
    /// Creates the shared instance on the first call and runs initData on it once, so the list
    /// starts empty and bDirty starts true.
    /// </summary>
    public static ArcadeRankManager Instance()
    {
        if (_instance == null)
        {
            _instance = new ArcadeRankManager();
            _instance.initData();
        }
        return _instance;
    }


    /// <summary>
    /// A default DateTime has zero ticks, which Request treats as no request having been sent yet.
    /// </summary>
    DateTime requestTime = new DateTime();
    List<ArcadeRankItem> m_myList = new List<ArcadeRankItem>();
    ArcadeRankItem m_selfData = new ArcadeRankItem();

    public bool bDirty
    {
        get;
        set;
    }
    public bool bEnterArcadeUI
    {
        get;
        set;
    }

    public List<ArcadeRankItem> GetDataList()
    {
        return m_myList;
    }

    public ArcadeRankItem GetSelfData()
    {
        return m_selfData;
    }

    public void initData()
    {
        bEnterArcadeUI = false;
        m_myList.Clear();
        this.bDirty = true;
    }

    public void ParseNetData(MsgArcadeRankRep rep)
    {
        m_selfData.rank = rep.number;
        m_selfData.area = rep.area;
        // A rank of -1 makes ArcadeManager clear its data before the score fields below are read
        // from it.
        if(rep.number == -1)
        {
            ArcadeManager.instance.ClearData();
        }
        m_selfData.uid = (int)UserData.instance.guid;
        m_selfData.name = UserData.instance.userName;
        m_selfData.score = (int)ArcadeManager.instance.highScore;
        m_selfData.scoreLevel = (int)ArcadeManager.instance.scoreLevel;
        m_selfData.cost = (int)ArcadeManager.instance.reviveCount;
        m_selfData.stage = (int)ArcadeManager.instance.dungeon;
        m_selfData.skinId = (int)ArcadeManager.instance.skinIndex;
        m_selfData.vipLevel = (int)UserData.instance.vipLevel;
        m_selfData.head = HeadSetting.instance.myHeadIconId;
        m_selfData.frame = HeadSetting.instance.myHeadFrameId;
        // Must run after the rank above is stored, because RefreshSelfPhase reads the rank back
        // through GetSelfData.
        Data_JiejiAwardManager.Instance().RefreshSelfPhase();

        m_myList.Clear();
        List<VitServer.ArcadeInfo> rankList = rep.rankList;
        for (int i = 0; i < rankList.Count; i++)
        {
            VitServer.ArcadeInfo node = rankList[i];
            ArcadeRankItem item = new ArcadeRankItem();
            // Rank comes from list position, so the server's order decides it: the third entry
            // gets rank 3.
            item.rank = i + 1;
            item.uid = node.uid;
            item.area = node.area;
            item.name = node.name;
            item.score = node.score;
            item.scoreLevel = node.scoreLevel;
            item.cost = node.reviveCount;
            item.stage = node.dungeon;
            item.skinId = node.skinId;
            item.vipLevel = node.vip;
            item.head = node.head;
            // Head and frame ids of zero or below are replaced by the defaults for the entry's VIP
            // level.
            if (item.head <= 0)
            {
                item.head = HeadSetting.GetDefaultIconByVipLevel(item.vipLevel);
            }
            item.frame = node.frame;
            if (item.frame <= 0)
            {
                item.frame = HeadSetting.GetDefaultFrameByVipLevel(item.vipLevel, false);
            }
            m_myList.Add(item);
        }
        this.bDirty = true;
    }

    public bool Request()
    {
        bool ret = false;
        DateTime curTime = DateTime.Now;
        //如果10秒内请求过，那就不发送
        if ( requestTime.Ticks == 0 || (curTime - requestTime).TotalSeconds > 10)
        {
            requestTime = curTime;
            HttpMsgHandler.SendGetArcadeRankReq();
            ret = true;
        }
        return ret;
    }
}
