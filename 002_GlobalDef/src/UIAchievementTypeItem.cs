/*
 * Tab button for one achievement type. It shows the type's name, a new badge driven by
 * AchievementDataManager, and a selected or unselected look, and passes clicks to the onClick
 * delegate that the manager assigns.
 */
using UnityEngine;

public class UIAchievementTypeItem : MonoBehaviour
{
    public delegate void OnClickEvent(UIAchievementTypeItem item);

    public GlobalDef.AchievementType myType;
    public GameObject newSpr;
    public UILabel title;
    public UISprite bg;

    public OnClickEvent onClick;

    private string SELECT_BG = "achievement_01";
    private string UNSELECT_BG = "achievement_02";
    /// <summary>
    /// Light blue for unselected titles: RGB 189, 212, 255 scaled into the 0 to 1 range.
    /// </summary>
    private Color UNSELECT_COLOR = new Color(189.0f / 255.0f, 212.0f / 255.0f, 1.0f);

    void Start()
    {
        if (title != null)
        {
            title.text = GlobalFunc.GetAchievementTypeName((int)myType);
        }
        SetNew(false);
    }

    void OnClick()
    {
        if (onClick != null)
        {
            onClick(this);
        }
    }

    public void UpdateNew()
    {
        bool has = AchievementDataManager.instance.HasNewNotification((int)myType);
        SetNew(has);
    }

    public void SetNew(bool bNew)
    {
        if (newSpr != null)
        {
            SafeGameObject.SetActiveSafe(newSpr, bNew);
        }
    }

    public void SetSelected(bool bSel)
    {
        if (bg != null)
        {
            bg.spriteName = bSel ? SELECT_BG : UNSELECT_BG;
            bg.MakePixelPerfect();
            // The selected sprite is resized by MakePixelPerfect and nudged 11 units right and 4
            // down; unselecting returns it to the origin.
            bg.transform.localPosition = bSel ? new Vector3(11, -4, 0) : new Vector3(0, 0, 0);
        }
        if (title != null)
        {
            title.color = bSel ? Color.white : UNSELECT_COLOR;
        }
    }
}
