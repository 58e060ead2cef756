using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// UI of general manual.
/// 显示将领图鉴的界面
/// </summary>
public class UIGeneralManual : MonoBehaviour {
	
	private const string SELECT_IMG = "common_32";
	private const string UNSELECT_IMG = "common_31";
	
    /// <summary>
    /// 介绍的模式
    /// </summary>
	private enum SHOW_MODE
	{
        ROLE, // 角色
        COUNTRY, // 国家
	}
	
	public UIScrollView scrollView; //< 滑动控件
	public UIGrid grid; //< 表格
	private GameObject gridObj; //< 表格对象
	public UISprite typeIcon; //< 类型的图标
	public UILabel title; //< 标题
	
	public UISprite roleBtn; //< 角色非选中的按钮
	public UISprite contryBtn;//< 国家非选中的按钮
	
	private int curRoleType;//< 当前角色的类型
	private int curContryType;//< 当前的国家类型
	private bool bCreate; //< 是否创建了内容
	
	private SHOW_MODE curShowMode; //< 当前展示的模式
	private List<UIGeneralManualHead> headLst = new List<UIGeneralManualHead>();//< 头像列表
	public UIGeneralManualHead m_prfbItem;
	
	void OnEnable()
	{
		UIManager.HideRenderTextureCamera();
		UIManager.HideMainCamera();
        UICurrencyManager.ShowRightVisble(false);
    }
	
	void OnDisable()
	{
        if (!GlobalData.bAppQuit)
        {
            UICurrencyManager.ShowRightVisble(true);
            UIManager.ResumeMainCamera();
            MainMenuManager.Back2MainMenu();
        }
	}
	
	// Use this for initialization
	void Start ()
	{
        // 初始化等待创建的状态
		bCreate = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The first list setup is deferred to the first Update instead of Start.
		if (!bCreate)
		{
			bCreate = true;
			// Resets buttons and filter state, then builds the list.
			OnRoleButtonClick();
		}
	}
	//角色单击
	public void OnRoleButtonClick()
	{
		roleBtn.spriteName = SELECT_IMG;
		contryBtn.spriteName = UNSELECT_IMG;
		// Filter values start at 1 each time the mode is chosen.
		curRoleType = 1;
		curShowMode = SHOW_MODE.ROLE;
		CreateList();
	}
    //国家单击
	public void OnContryButtonClick()
	{
		roleBtn.spriteName = UNSELECT_IMG;
		contryBtn.spriteName = SELECT_IMG;
		curContryType = 1;
		curShowMode = SHOW_MODE.COUNTRY;
		CreateList();
	}
	
	private void CreateList()
	{
		// 隐藏已经创建的
		for(int i = 0; i < headLst.Count; ++i)
		{
			headLst[i].Hide();
		}
		
		gridObj = grid.gameObject;
		int idx = 0;
		int num = StaticHero.Instance().num();
		string[,] strArray = StaticHero.Instance().getDataArray();
		// 遍历全部的模板
		for(int i = 0; i < num; ++i)
		{
			int id = int.Parse(strArray[i, 0]); // 将领编号
			int type = StaticHero.Instance().getInt(id, "hero_type"); // 将领类型
			int contry = StaticHero.Instance().getInt(id, "camp"); // 将领所属国家
			// 不显示模板100001  即 主角之外的模板
			if (id != 100001)
			{
				if ((curShowMode == SHOW_MODE.ROLE && type == curRoleType)||(curShowMode == SHOW_MODE.COUNTRY && contry == curContryType))
				{
                    // 根据类型和国家创建头像加入列表
					CreateItem(idx, id);
					++idx;
				}
			}
		}
		grid.repositionNow = true;
	}
	
	//创建元素，如果存在的话重用一个
    //第几个idx, 将领的编号id
    // => 返回创建的头像(每个Item就是一个头像） 
	// create head by (_id) at (_idx positon)
	private UIGeneralManualHead CreateItem(int _idx, int _id)
	{
		// Heads beyond the filtered count keep the hidden state set in CreateList.
		UIGeneralManualHead head;
		if (_idx < headLst.Count)
		{
			head = headLst[_idx];
		}
		else
		{
            //创建预制件，并放到列表末尾
			head = KMTools.AddChild<UIGeneralManualHead>(gridObj, m_prfbItem);
			headLst.Add(head);
		}
        //设置模板编号 并显示
		head.SetData(_id);
        head.Show();
        return head;
	}
}
