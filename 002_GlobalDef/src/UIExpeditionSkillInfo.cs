/*
 * Popup that names and describes one expedition skill. Show reparents it under the clicked icon at
 * the local origin and fills the name, the quality colour and the description from
 * StaticExpedition_skill; bShown tracks visibility for callers.
 */
using UnityEngine;

public class UIExpeditionSkillInfo : MonoBehaviour
{

    [SerializeField]
    private UILabel skillName;
    [SerializeField]
    private UILabel skillInfo;

    private Transform m_transform;
    private GameObject m_gameObj;

    private bool m_bShown;

    private Vector3 pos = new Vector3(0f, 0f, 0f);

    /// <summary>
    /// Must run before Show or Hide, because both use the cached transform or GameObject.
    /// </summary>
    public void MyInit()
    {
        m_transform = base.transform;
        m_gameObj = base.gameObject;
    }




    public bool bShown
    {
        get
        {
            return m_bShown;
        }
    }

    public void Show(Transform parent,int _id)
    {
        m_bShown = true;
        SafeGameObject.SetActiveSafe(m_gameObj,true);
        // Reparenting and then zeroing localPosition places the popup exactly on the parent's
        // origin.
        m_transform.parent = parent;
        m_transform.localPosition = pos;

        if (skillName)
        {           
            skillName.text = TextDataManager.GetStrFromStaticData(StaticExpedition_skill.Instance(), _id, "name");
            int quality = StaticExpedition_skill.Instance().getInt(_id, "quality");
            skillName.color = GlobalFunc.GetExpeditionSkillNameColor(quality);
        }

        if (skillInfo)
        {
            skillInfo.text = TextDataManager.GetStrFromStaticData(StaticExpedition_skill.Instance(),_id,"describe");
        }
    }

    public void Hide()
    {
        m_bShown = false;
        SafeGameObject.SetActiveSafe( m_gameObj,false);
    } 

}
