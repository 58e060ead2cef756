/*
 * Achievement screen that lists the achievements of the selected type tab. Tab clicks and claims
 * set AchievementDataManager.isDirty. Update then refreshes the selection, the total point label
 * and the tab badges, and restarts the list build. CreateItemStep spreads that build over frames,
 * six rows per frame, reusing pooled row objects. Enabling the screen hides the main camera, menu
 * and currency bar; disabling restores them and updates the menu's new-message badge, except
 * during app quit.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIAchievementManager : MonoBehaviour {

    public List<UIAchievementTypeItem> m_achieveTypeLst = new List<UIAchievementTypeItem>();
    public Transform guideTakeBtn;
    public UIAchievementItem m_prfbItem;

    public UILabel totalPoint;
    public UIScrollView list;
    public UIGrid grid;
    public UIAchievementItem[] preItems;
    public UIAchievementTypeItem m_curSelectAchieve;

    private List<UIAchievementItem> m_itemPool = new List<UIAchievementItem>();

    private AchievementDataManager m_mng;
    private bool showNow;
    private int delay;

    void Start()
    {
        m_mng = AchievementDataManager.instance;
        totalPoint.text = "" + DataStatistics.instance.GetRecord("achievementPoint");

        for (int i = 0; i < m_achieveTypeLst.Count; i++)
        {
            m_achieveTypeLst[i].onClick = SelectType;
        }
    }

    public void UpdateTotalPoint()
    {
        totalPoint.text = "" + DataStatistics.instance.GetRecord("achievementPoint");
    }

    void Update()
    {
        if (m_mng == null)
        {
            m_mng = AchievementDataManager.instance;
        }
        // A dirty flag raised while a build is running waits until the build ends, so a tab change
        // mid-build is applied afterwards.
        if (m_mng.isDirty && !createStep)
        {
            m_mng.isDirty = false;
            m_curSelectAchieve.SetSelected(true);
            UpdateTotalPoint();
            CreateList();
            for (int i = 0; i < m_achieveTypeLst.Count; i++)
            {
                m_achieveTypeLst[i].UpdateNew();
            }
            showNow = true;
        }

        if (createStep)
        {
            CreateItemStep(stepNow);
        }
    }

    void OnEnable()
    {
        UIManager.HideMainCamera();
        MainMenuManager.instance.MoveOutofCamera();
        UICurrencyManager.Hide();
        DataStatistics.instance.FreshData();
        // The pool is seeded from preItems only once, on the first enable with an empty pool.
        if (m_itemPool.Count == 0)
        {
            for (int i = 0, imax = preItems.Length; i < imax; i++)
            {
                m_itemPool.Add(preItems[i]);
            }
        }
    }

    void OnDisable()
    {
        // bAppQuit is set in AccountManager.OnApplicationQuit, so these restores are skipped while
        // quitting. Clearing m_mng makes Update fetch the manager again.
        if (!GlobalData.bAppQuit)
        {
            MainMenuManager.instance.setNewMsg(4, AchievementDataManager.instance.UpdateNotification());
            m_mng = null;
            UIManager.ResumeMainCamera();
            MainMenuManager.Back2MainMenu();
            UICurrencyManager.Show();
        }
    }
    private void CreateList()
    {
        int i = 0;
        for (i = 0; i < m_itemPool.Count; i++)
        {
            m_itemPool[i].Hide();
        }

        int type = (int)m_curSelectAchieve.myType;

        List<int> achivementIDs = AchievementDataManager.instance.GetAchieveListByType(type);

        createStep = true;
        stepNow = 0;

        _lstData = achivementIDs;
    }

    private List<int> _lstData = new List<int>();
    private bool createStep;
    private int stepNow;
    private void CreateItemStep(int startIndex)
    {
        // Builds up to six rows per call, starting at startIndex. With 14 ids, calls start at 0, 6
        // and 12, and the third builds rows 12 and 13, reaches index 14, ends the build and resets
        // the scroll view. With exactly 12 ids, the third call finishes at once.
        int max = 6;
        for (int i = 0; i < max; i++)
        {
            int index = startIndex + i;
            if (index >= _lstData.Count)
            {
                createStep = false;
                stepNow = 0;

                Debug.Log("reset scrollview position");
                list.ResetPosition();
                return;
            }
            CreateItem(index, _lstData[index]);
            grid.repositionNow = true;
        }

        stepNow += max;
    }


    private UIAchievementItem CreateItem(int idx, int _id)
    {
        UIAchievementItem curItem = null;
        // Row idx reuses pool slot idx. A new row is created only when the pool is shorter, and it
        // is hooked to the scroll view for dragging.
        if (m_itemPool.Count > idx)
        {
            curItem = m_itemPool[idx];
        }
        else
        {
            curItem = KMTools.AddChild<UIAchievementItem>(grid.gameObject, m_prfbItem, true, false);
            m_itemPool.Add(curItem);
            UIDragScrollView drag = curItem.gameObject.GetComponent<UIDragScrollView>();
            if (drag != null)
            {
                drag.scrollView = list;
            }
        }
        if (curItem != null)
        {
            curItem.SetData(_id);
            curItem.UIParent = this.gameObject;
            // Rows are spaced 110 units down, so row 3 sits at y -330; the grid is also flagged to
            // reposition.
            curItem.transform.localPosition = new Vector3(0, idx * -110);
            curItem.Show();
        }
        return curItem;
    }

    public void SelectType(UIAchievementTypeItem item)
    {
        // Selecting the tab that is already selected does nothing; a new tab triggers a rebuild
        // through the dirty flag.
        if (m_curSelectAchieve != item)
        {
            m_curSelectAchieve.SetSelected(false);
            m_curSelectAchieve = item;
            item.SetSelected(true);
            m_mng.isDirty = true;
        }
    }

    private void DelayShow()
    {
        // After showNow is set, the first call counts delay up to 1, and the next call activates
        // the grid and clears both.
        if (delay >= 1)
        {
            showNow = false;
            delay = 0;
            SafeGameObject.SetActiveSafe(grid.gameObject, true);
        }
        if (showNow)
        {
            delay++;
        }
    }
}
