/*
 * Shows a skill info popup. UpdateUI fills the name and detail labels when they are assigned. It
 * moves the arrow to the clicked skill item's local x, keeping the arrow's own y and z, then shows
 * the popup. Show and Hide toggle the whole object.
 */
using UnityEngine;

public class UIShopSkillInfo : MonoBehaviour
{
    [SerializeField] private UILabel skillName;

    [SerializeField] private UILabel skillDetail;

    [SerializeField] private Transform arrow;

    // 技能ID
    private int m_skillID;

    void Start()
    {

    }

    void Update()
    {

    }

    public void UpdateUI(string name, string detail, Transform skillItem)
    {
        if (skillName)
        {
            skillName.text = name;
        }
        if (skillDetail)
        {
            skillDetail.text = detail;
        }

        Vector3 localPos = skillItem.localPosition;
        Vector3 newLocalPos = arrow.transform.localPosition;
        newLocalPos.x = localPos.x;

        arrow.transform.localPosition = newLocalPos;

        this.Show();
    }

    public void Show()
    {
        SafeGameObject.SetActiveSafe(this.gameObject, true);
    }

    public void Hide()
    {
        SafeGameObject.SetActiveSafe(this.gameObject, false);
    }
}
