/*
 * Draws one slot in a hero list: either a hero with level, head icon, name, stars and expedition
 * mark, or, when the data's name is "-1", an item whose icon, name and star count come from the
 * material, equipment or potion tables. SetHero stores the data, calls Refresh and then clears the
 * select, upgrade-select and fight markers; the other Set* toggles each switch one overlay object.
 * Stars are laid out by a UIGrid when one is assigned, with a delayed rebuild pass, and are
 * otherwise spaced by hand. ShowWhiteEffect plays attached tweens and later pins position,
 * rotation and scale at fixed end values.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIHeroHead : MonoBehaviour {

    #region
    /// <summary>
    /// Sprite names that SetSelect swaps into the background sprites and the frame.
    /// </summary>
    private const string SELECT_BG = "common_20_3";
    private const string UNSELECT_BG = "common_20_1";
    private const string SELECT_FRAME = "common_20_2";
    private const string UNSELECT_FRAME = "common_20";
    #endregion

    #region Skin UI
    #region category
    [SerializeField] private UISprite m_headIcon;
    [SerializeField] private UISprite m_itemIcon;
    [SerializeField] private List< UISprite> m_bg;
    [SerializeField] private UISprite m_frame;
    [SerializeField] private UILabel m_level;
    [SerializeField] private UIGrid m_starGrid;    
    #endregion
    #region prefab resources
    
    public GameObject m_sprNew;
    public UISprite m_costIcon;
    public UILabel m_costNum;
   

    public GameObject m_selFrame;

    public GameObject m_fight;

    public GameObject m_expedition;

    public GameObject m_sel;

    public List<GameObject> m_stars = new List<GameObject>();
    public UILabel m_name;

    public GameObject m_flag;
    #endregion
    #endregion

    //数据
    public HeroData m_data;

    //Transform
    private Transform m_transform;

    //GameObject
    private GameObject m_gameObj;

    //UIAtlas
    UIAtlas iconAtlas;

    private int m_heroIdx;

    //点击事件
    public delegate void OnClickDelegate(UIHeroHead sender);

    /// <summary>
    /// Raised from OnClick with this slot as sender; nothing is raised when no handler is attached.
    /// </summary>
    public OnClickDelegate eventOnClick;

    /// <summary>
    /// Reads m_data directly, so SetHero must have stored data first.
    /// </summary>
    public bool IsExpedition { get { return m_data.isExpedition; } }

    void Awake()
    {
        m_transform = transform;
        m_gameObj = gameObject;
    }

    public void Show()
    {
        SafeGameObject.SetActiveSafe(m_gameObj, true);
    }

    public void Hide()
    {
        SafeGameObject.SetActiveSafe(m_gameObj, false);
    }

    public int heroIdx { get { return m_heroIdx; } }

    /// <summary>
    /// The index is stored before the lookup, so it changes even when the returned data is null and
    /// the display stays as it was.
    /// </summary>
    public void SetHero(int _idx)
    {
        m_heroIdx = _idx;

        HeroData data = MonoInstancePool.getInstance<HeroManager>().getHero(_idx);

        SetHero(data);
    }

    /// <summary>
    /// Null data returns with nothing changed; otherwise the atlas argument replaces the stored
    /// one, and a null atlas leaves item sprites on whatever atlas they already use.
    /// </summary>
    public void SetHero(HeroData data , UIAtlas _atlas = null)
    {
        if (data == null)
        {
            return;
        }

        m_data = data;

        //设置各部分控件
        iconAtlas = _atlas;

        Refresh();

        SetSelect(false);

        SetUpgradeSelect(false);

        SetFight(false);
    }

    public void Refresh()
    {
       
        // A name of "-1" marks an item rather than a hero; the tables are tried in the order
        // material, equipment, potion, and if none holds the template id the slot is left as it
        // was.
        if(m_data.name=="-1")
        {
            if(StaticMaterial.Instance().HasData(m_data.templateID))
            {
                RefreshMaterial();
            }
            else
                if (StaticEquipment.Instance().HasData(m_data.templateID))
            {
                RefreshEquipment();
            }
                //药水
            else
                if (StaticPotion.Instance().HasData(m_data.templateID))
            {
                RefreshMedicine();
            }
            
            return;
        }
        // Hero path: level and head icon are shown and the item icon hidden; each widget is
        // optional and skipped when unassigned.
        if (m_level != null)
        {
            SafeGameObject.SetActiveSafe(m_level.gameObject, true);

            m_level.text = m_data.level.ToString();
        }

        if (m_headIcon != null)
        {
            SafeGameObject.SetActiveSafe(m_headIcon.gameObject,true);
            m_headIcon.spriteName = m_data.icon;
        }

        if (m_itemIcon != null)
        {
            SafeGameObject.SetActiveSafe(m_itemIcon.gameObject, false);
        }

        if (m_name != null)
        {
            m_name.text = m_data.name;
        }
        SetStar(m_data.starLevel);
        SetExpedition(m_data.isExpedition);
    }

    public void RefreshMaterial()
    {
        if (m_level != null)
        {
            SafeGameObject.SetActiveSafe(m_level.gameObject, false);
        }

        if (m_headIcon != null)
        {
            SafeGameObject.SetActiveSafe(m_headIcon.gameObject, false);
        }
        if(m_itemIcon!=null)
        {
            SafeGameObject.SetActiveSafe(m_itemIcon.gameObject,true);
            if (iconAtlas != null)
            {
                m_itemIcon.atlas = iconAtlas;
            }
            m_itemIcon.spriteName = StaticMaterial.Instance().getStr(m_data.templateID, "icon");
        }

        if (m_name != null)
        {
            m_name.text = StaticMaterial.Instance().getStr(m_data.templateID, "name"); ;
        }

        SetStar(0);

        SetExpedition(false);
    }

    //刷新装备
    public void RefreshEquipment()
    {
        if (m_level != null)
        {
            SafeGameObject.SetActiveSafe(m_level.gameObject, false);
        }

        if (m_headIcon != null)
        {
            SafeGameObject.SetActiveSafe(m_headIcon.gameObject, false);
        }
        if (m_itemIcon != null)
        {
            SafeGameObject.SetActiveSafe(m_itemIcon.gameObject, true);
            if (iconAtlas != null)
            {
                m_itemIcon.atlas = iconAtlas;
            }
            
            m_itemIcon.spriteName = StaticEquipment.Instance().getStr(m_data.templateID, "icon");
        }

        if (m_name != null)
        {
            m_name.text = TextDataManager.GetStrFromStaticData(StaticEquipment.Instance(), m_data.templateID, "name");
        }

        // Equipment is the only item kind whose star count is read from its table; materials and
        // potions show none.
        int num = StaticEquipment.Instance().getInt(m_data.templateID, "star");
        
        SetStar(num);

        SetExpedition(false);
    }

	//刷新药物
	public void RefreshMedicine()
	{
		if (m_level != null)
		{
			SafeGameObject.SetActiveSafe(m_level.gameObject, false);
		}
		
		if (m_headIcon != null)
		{
			SafeGameObject.SetActiveSafe(m_headIcon.gameObject, false);
		}
		if (m_itemIcon != null)
		{
			SafeGameObject.SetActiveSafe(m_itemIcon.gameObject, true);
			if (iconAtlas != null)
			{
				m_itemIcon.atlas = iconAtlas;
			}
			
			m_itemIcon.spriteName = StaticPotion.Instance().getStr(m_data.templateID, "icon");
		}
		
		if (m_name != null)
		{
			m_name.text = TextDataManager.GetStrFromStaticData(StaticPotion.Instance(), m_data.templateID, "name");
		}
		
		int num = 0;
		SetStar(num);
		
		SetExpedition(false);
	}

    /// <summary>
    /// Star i is active when i &lt; num, so num 0 or less hides all and a num above the list size
    /// shows all.
    /// </summary>
    void SetStar(int num)
    {
        int i = 0;
        for(i=0;i<m_stars.Count;i++)
            {
                SafeGameObject.SetActiveSafe(m_stars[i], i < num);
            }

        // With a grid, layout is left to the UIGrid and a RefreshStars pass is scheduled 0.1 s
        // later; CancelInvoke first keeps repeated calls down to one pending pass.
        if(m_starGrid!=null)
        {
            m_starGrid.repositionNow = true;
            m_starGrid.Reposition();
            for (i = 0; i < m_stars.Count; i++)
            {
                m_stars[i].GetComponent<UISprite>().SetDirty();
            }
            CancelInvoke("RefreshStars");
            Invoke("RefreshStars", 0.1f);
        }
        else
        {
            // Without a grid the first num stars are centred on x = 0, one sprite width apart: num
            // 3 with width 20 gives left -20 and positions -20, 0, 20. This path needs m_stars[0]
            // and at least num entries.
            if(num>0)
            {
                Vector3 pos = Vector3.zero;
                float Distance = m_stars[0].GetComponent<UISprite>().localSize.x;

                float left = -(num - 1) * Distance / 2f;

                for(i=0;i<num;i++)
                {
                    pos.x = left + i * Distance;
                    m_stars[i].transform.localPosition = pos;
                }
            }
        }
    }



    /// <summary>
    /// Deactivating and reactivating the object reruns its disable and enable callbacks before the
    /// star sprites are marked dirty again.
    /// </summary>
    void RefreshStars()
    {
        SafeGameObject.SetActiveSafe(gameObject, false);
        SafeGameObject.SetActiveSafe(gameObject, true);

        
        for (int i = 0; i < m_stars.Count; i++)
            {
                m_stars[i].GetComponent<UISprite>().SetDirty();
            }
    }

    /// <summary>
    /// Only the background and frame sprites change here; m_bg is walked without a null check, so
    /// it must be assigned.
    /// </summary>
    public void SetSelect(bool bSel)
    {
        if (m_selFrame != null)
        {
            SafeGameObject.SetActiveSafe(m_selFrame, bSel);
        }

        for(int i=0;i<m_bg.Count;++i)
        m_bg[i].spriteName = bSel ? SELECT_BG : UNSELECT_BG;

        if (m_frame != null)
        {
            m_frame.spriteName = bSel ? SELECT_FRAME : UNSELECT_FRAME;
        }
    }

    //设置未查看通知叹号
    public void SetNew(bool bNew)
    {
        if (m_sprNew != null)
        {
            SafeGameObject.SetActiveSafe(m_sprNew, bNew);
        }
    }

    //设置是否上阵
    public void SetFight(bool bFight)
    {
        if (m_fight != null)
        {
            SafeGameObject.SetActiveSafe(m_fight, bFight);
        }
    }
    
    //设置是否是远征上阵
    public void SetExpedition(bool bExpedition)
    {
        if (m_expedition != null)
        {
            SafeGameObject.SetActiveSafe(m_expedition, bExpedition);
        }
    }

    void OnClick()
    {
        if (eventOnClick != null)
        {
            eventOnClick(this);
        }
    }

    public void SetUpgradeSelect(bool bSel)
    {
        if (m_sel != null)
        {
            SafeGameObject.SetActiveSafe(m_sel, bSel);
        }
    }

    public void ShowFlag(bool bShown)
    {
        if (m_flag != null)
        {
            SafeGameObject.SetActiveSafe(m_flag, bShown);
        }
    }

    [SerializeField]
    private GameObject whiteEf;
    /// <summary>
    /// Added to the position tween's start value in ShowWhiteEffectEnd, so the slot settles 100
    /// units below where that tween begins.
    /// </summary>
    private Vector3 offTweenPos = new Vector3(0, -100, 0);
    /// <summary>
    /// Plays the slot's own UIPlayTween and the white overlay's tween forward; the overlay's color
    /// is set to white with alpha 0 just before its tween plays.
    /// </summary>
    public void ShowWhiteEffect()
    {
        UIPlayTween play = gameObject.GetComponent<UIPlayTween>();
        if (play)
        {
            play.Play(true);
        }
        if (whiteEf)
        {
            SafeGameObject.SetActiveSafe(whiteEf.gameObject, true);
            whiteEf.GetComponent<UIWidget>().color = new Color(1, 1, 1, 0);
            UIPlayTween whitePlay = whiteEf.GetComponent<UIPlayTween>();
            
            whitePlay.Play(true);
        }
		TweenPosition pos = gameObject.GetComponent<TweenPosition>();
		if(pos)
		{
			// The end pass runs 0.05 s after the position tween's duration so it comes after that
			// tween; without a TweenPosition no end pass is scheduled.
			float delay = pos.duration+0.05f;
			Invoke("ShowWhiteEffectEnd", delay);
		}
    }
	
	/// <summary>
	/// Needs TweenPosition, TweenRotation and TweenScale on this object. Each tween's value becomes
	/// its end value and the transform is set to match: a start of (0, 50, 0) gives a final
	/// position of (0, -50, 0), with identity rotation and unit scale.
	/// </summary>
	void ShowWhiteEffectEnd()
	{
        TweenPosition pos = gameObject.GetComponent<TweenPosition>();
        Vector3 loc = pos.from + offTweenPos;
        pos.value = loc;
        pos.SetEndToCurrentValue();
        m_transform.localPosition = loc;
		
		
		TweenRotation rotation = gameObject.GetComponent<TweenRotation>();
        rotation.value = Quaternion.identity;
        rotation.SetEndToCurrentValue();
        m_transform.localRotation = Quaternion.identity;
        
		
		TweenScale scale = gameObject.GetComponent<TweenScale>();
        scale.value = Vector3.one;
        scale.SetEndToCurrentValue();
        m_transform.localScale = Vector3.one;
        
	}

    /// <summary>
    /// Sets only the head and frame sprites from HeadSetting ids; m_data and the other widgets are
    /// untouched.
    /// </summary>
    public void SetSimpleMain(int head,int frame)
    {
        if (m_headIcon)
        {
            m_headIcon.spriteName = HeadSetting.GetSpriteName(head);
        }
        if (m_frame)
        {
            m_frame.spriteName = HeadSetting.GetSpriteName(frame);
        }
    }

    /// <summary>
    /// Builds a throwaway HeroData from the template id for the icon and stars; the level shown is
    /// the argument, not the data's, and m_data is not replaced.
    /// </summary>
    public void SetSimpleGeneral(int _id,int _level)
    {
        HeroData data = new HeroData();
        data.parseData(_id);

        if (m_headIcon)
        {
            m_headIcon.spriteName = data.icon;
        } 
        SetStar(data.starLevel);

        if (m_level)
        {
            m_level.text = _level.ToString();
        }
    }
}
