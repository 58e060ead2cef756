/*
 * Shows one expedition skill icon for a template id. On click it notifies listeners and opens the
 * shared info panel at this icon's transform. Awake caches the transform and initialises the info
 * panel, and this must happen before the panel's Show or Hide is called.
 */
using UnityEngine;

public class UIExpeditionSkillIcon : MonoBehaviour
{
    public UISprite icon;
    public UIExpeditionSkillInfo m_expeditionSkillInfo;

    private Transform m_transform;
    private GameObject m_gameObj;

    private int m_templateId;

    public Transform myTransform
    {
        get
        {
            return m_transform;
        }
    }
    
    public delegate void OnBtnClickDel(UIExpeditionSkillIcon _icon);
    public event OnBtnClickDel onClick;

    void Awake()
    {
        m_transform = base.transform;
        m_gameObj = base.gameObject;

        // MyInit must run before Show, because Show reparents the panel through the transform
        // cached in MyInit.
        m_expeditionSkillInfo.MyInit();
    }

    void OnEnable()
    {
        m_expeditionSkillInfo.Hide();
    }

    void OnClick()
    {
        if (onClick != null)
            onClick(this);

        if (m_expeditionSkillInfo.bShown)
        {
            m_expeditionSkillInfo.Hide();
        }
        int _id = templateId;
        // The popup is reparented under this icon, so each click moves the single info panel to
        // whichever icon was pressed last.
        m_expeditionSkillInfo.Show(myTransform, _id);
    }

    public int templateId
    {
        get
        {
            return m_templateId;
        }
    }

    public void Show(int _id)
    {
        m_templateId = _id;

        if (icon != null)
        {
            icon.spriteName = StaticExpedition_skill.Instance().getStr(_id, "icon");                        
        }

        SafeGameObject.SetActiveSafe(this.gameObject,true);
    }

    public void Hide()
    {
        SafeGameObject.SetActiveSafe(this.gameObject, false);
    }
    
}
