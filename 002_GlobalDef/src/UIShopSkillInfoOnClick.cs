/*
 * On click, asks the assigned UIGeneralDesc to hide its skill info; with none assigned, nothing
 * happens.
 */
using UnityEngine;

public class UIShopSkillInfoOnClick : MonoBehaviour
{
    [SerializeField]
    private UIGeneralDesc uiGeneralDesc;

    void OnClick()
    {
        if (uiGeneralDesc)
        {
            uiGeneralDesc.HideSkillInfo();
        }
    }
}
