/*
 * Scrolls the parent UIScrollView on click so this item comes inside the panel's clip area.
 */
using UnityEngine;

public class UIMakeSureItemInView : MonoBehaviour
{
    [SerializeField]
    private UIScrollView parentScrollView;
    private Transform m_transform;
    [SerializeField]
    private int itemHeight = 100;

    void Start()
    {
        m_transform = transform;
    }

    /// <summary>
    /// If Start has not yet cached the transform, MakeSure is deferred through Invoke with zero
    /// delay instead of running now.
    /// </summary>
    public void OnClick()
    {
        if (m_transform == null)
        {
            Invoke("MakeSure", 0.0f);
            return;
        }
        MakeSure();
    }
	
	public void SetScrollView(UIScrollView _view)
	{
		parentScrollView = _view;
	}

    void MakeSure()
    {
        if (parentScrollView)
        {
            int offY = 0;
            UIPanel panel = parentScrollView.panel;
            if (panel == null)
            {
                panel = parentScrollView.GetComponent<UIPanel>();
            }
            float y = panel.clipOffset.y;
            float clipHeight = panel.finalClipRegion.w;
            Vector3 clipPos = m_transform.localPosition;
            //检查是否在裁剪区的上方不可视
            if (clipPos.y > y)//超过不可见区，向下滑动
            {
                // Item above the clip offset: with offset 0 and item y 30, offY is -54, which
                // includes a 24-unit margin.
                offY = (int)(y - clipPos.y - 24);
            }
            else
            {
                // Item too low: with offset 0, clip height 400, item height 100 and item y -350,
                // the test gives -50 < 0 and offY is 50.
                if (clipPos.y + clipHeight - itemHeight < y)//向上滑动
                {
                    offY = (int)(y - (clipPos.y + clipHeight - itemHeight));
                }
            }
            if (offY != 0)
            {
                Vector3 offset = new Vector3(0, offY, 0);
                parentScrollView.DisableSpring();
                parentScrollView.MoveRelative(offset);
                // RestrictWithinBounds afterwards clamps the moved view to its content bounds.
                parentScrollView.RestrictWithinBounds(true, parentScrollView.canMoveHorizontally, parentScrollView.canMoveVertically);
            }
        }
    }
}
