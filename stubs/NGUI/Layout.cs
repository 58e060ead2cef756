// Stand-in for the NGUI UI plug-in: grids and tables that lay out their children, and scroll views.
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : UIWidgetContainer
{
	public enum Arrangement { Horizontal, Vertical }

	public Arrangement arrangement = Arrangement.Horizontal;
	public float cellWidth = 200f;
	public float cellHeight = 200f;
	// Cells per row (or per column when vertical); 0 puts all in one line.
	public int maxPerLine;
	// Set to lay the children out again in the next Update.
	public bool repositionNow;

	protected virtual void Start()
	{
		Reposition();
	}

	protected virtual void Update()
	{
		if (repositionNow) Reposition();
	}

	// Places the active children cell by cell from the grid's origin, rightwards and downwards.
	public void Reposition()
	{
		repositionNow = false;
		List<Transform> list = ActiveChildren();
		int x = 0, y = 0;
		foreach (Transform child in list)
		{
			float z = child.localPosition.z;
			child.localPosition = arrangement == Arrangement.Horizontal
				? new Vector3(cellWidth * x, -cellHeight * y, z)
				: new Vector3(cellWidth * y, -cellHeight * x, z);
			if (++x >= maxPerLine && maxPerLine > 0)
			{
				x = 0;
				++y;
			}
		}
	}

	public void AddChild(Transform trans)
	{
		if (trans == null) return;
		trans.parent = transform;
		Reposition();
	}
}

// Lays its active children out in rows of `columns` (0: one row), each cell sized by the child's widget.
public class UITable : UIWidgetContainer
{
	public int columns;
	public Vector2 padding = Vector2.zero;
	public bool repositionNow;

	protected virtual void Start()
	{
		Reposition();
	}

	protected virtual void Update()
	{
		if (repositionNow) Reposition();
	}

	public void Reposition()
	{
		repositionNow = false;
		List<Transform> list = ActiveChildren();
		int cols = columns > 0 ? columns : Mathf.Max(1, list.Count);
		int rows = (list.Count + cols - 1) / cols;
		float[] colWidth = new float[cols];
		float[] rowHeight = new float[rows];
		for (int i = 0; i < list.Count; ++i)
		{
			UIWidget w = list[i].GetComponent<UIWidget>();
			if (w == null) continue;
			colWidth[i % cols] = Mathf.Max(colWidth[i % cols], w.width);
			rowHeight[i / cols] = Mathf.Max(rowHeight[i / cols], w.height);
		}
		float y = 0f;
		for (int r = 0; r < rows; ++r)
		{
			float x = 0f;
			for (int c = 0; c < cols && r * cols + c < list.Count; ++c)
			{
				Transform child = list[r * cols + c];
				child.localPosition = new Vector3(x + padding.x, -(y + padding.y), child.localPosition.z);
				x += colWidth[c] + padding.x * 2f;
			}
			y += rowHeight[r] + padding.y * 2f;
		}
	}
}

// Scrolling moves the view's transform and shifts its panel's clip offset the other way, as NGUI does.
public class UIScrollView : MonoBehaviour
{
	public enum Movement { Horizontal, Vertical, Unrestricted }

	public Movement movement = Movement.Vertical;
	UIPanel mPanel;
	bool mHasStart;
	Vector3 mStartPos;
	Vector2 mStartOffset;

	public UIPanel panel
	{
		get
		{
			if (mPanel == null) mPanel = GetComponent<UIPanel>();
			return mPanel;
		}
	}

	public bool canMoveHorizontally { get { return movement != Movement.Vertical; } }

	public bool canMoveVertically { get { return movement != Movement.Horizontal; } }

	protected virtual void Awake()
	{
		KeepStart();
	}

	void KeepStart()
	{
		if (mHasStart) return;
		mHasStart = true;
		mStartPos = transform.localPosition;
		if (panel != null) mStartOffset = panel.clipOffset;
	}

	public void MoveRelative(Vector3 offset)
	{
		KeepStart();
		transform.localPosition += offset;
		if (panel != null) panel.clipOffset -= new Vector2(offset.x, offset.y);
	}

	// Back to where the view started.
	public void ResetPosition()
	{
		KeepStart();
		transform.localPosition = mStartPos;
		if (panel != null) panel.clipOffset = mStartOffset;
	}

	// No content bounds are measured here, so nothing is ever out of bounds.
	public bool RestrictWithinBounds(bool instant, bool horizontal, bool vertical)
	{
		return false;
	}

	public void DisableSpring() { }
}

public class UIDragScrollView : MonoBehaviour
{
	public UIScrollView scrollView;

	protected virtual void Start()
	{
		if (scrollView == null) scrollView = NGUITools.FindInParents<UIScrollView>(transform);
	}
}
