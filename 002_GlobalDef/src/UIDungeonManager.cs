/*
 * Drives the dungeon screen's normal/special difficulty toggle and its collection panel. The
 * chosen difficulty is kept in DungeonDataManager.instance.diffType. OnEnable copies it into
 * bCurSelectNormal, and the two click handlers write both values and set isDirty so UIDungeonMap3D
 * rebuilds its stages. SetButtonState redraws the buttons, label colours, cover texture and
 * top-left group from the local flag on every frame. Show decides whether the bottom bar and
 * special tip appear from the passed state of dungeon 360020. ShowCollection requests collection
 * info and opens the panel either from the callback or at once.
 */
using UnityEngine;
using VitServer;

public class UIDungeonManager : MonoBehaviour
{
	[SerializeField]
	private UIButton	btnNormal;
	[SerializeField]
	private UIButton	btnSpecial;
	[SerializeField]
	private UISprite	cover;
	[SerializeField]
	private UITexture	coverTexture;
    [SerializeField]
    private GameObject specialTip;
    [SerializeField]
    private GameObject bottom;
	[SerializeField]
	private UILabel     btnNormalTxt;
	[SerializeField]
	private UILabel     btnSpecialTxt;
	[SerializeField]
	private GameObject 	topLeft;
	[SerializeField]
	private UICollectionManager m_collection;
	[SerializeField]
	private UIButton m_collectionBtn;
	[SerializeField]
	private UILabel m_collectionBtnText;
	/// <summary>
	/// The selected label gets this colour; the other gets UNSELECT_COLOR, whose byte channel
	/// values are divided by 255 to fit Unity's 0–1 range.
	/// </summary>
	UnityEngine.Color	SELECT_COLOR = Color.white;
	UnityEngine.Color	UNSELECT_COLOR = new Color (0x92 / 255.0f, 0x97/255.0f, 0x9B / 255.0f);

	/// <summary>
	/// Local copy of the selection; SetButtonState renders from this rather than reading diffType.
	/// </summary>
	private bool					bCurSelectNormal = true;

	void OnEnable()
	{
		// Matches the toggle to the stored difficulty, so reopening the screen keeps the last
		// choice.
		bCurSelectNormal = ( DungeonDataManager.instance.diffType == GlobalDef.DungeonDiffType.NORAML );

		SetButtonState ();
		if(null != m_collection)
		{
			// The collection panel starts hidden on every enable, and ShowCollectionCallBack is
			// what reopens it.
			m_collection.Hide();
		}
		if (null != m_collectionBtnText)
		{
			m_collectionBtnText.text = TextDataManager.GetText("UI_TEXT_DUNGEON_DAILY_COLLECTION_3");
		}
	}
	void Update()
	{
		// Redrawing every frame lets a change in the passed special dungeon count reach the
		// collection button without another call.
		SetButtonState ();
	}

	public void Show()
	{
        SafeGameObject.SetActiveSafe(gameObject, true);

        // Until this dungeon is passed, the bottom bar is hidden and the special tip is left in
        // whatever state it already had.
        DungeonData data = DungeonDataManager.GetStaticData(360020);
        if (null != bottom)
        {
            SafeGameObject.SetActiveSafe(bottom, data.IsPassed());
        }

        if (data.IsPassed() && null != specialTip)
        {
            SafeGameObject.SetActiveSafe(specialTip, DungeonDataManager.instance.bFirstShowSpecial);
        }
	}

	public void Hide()
	{
        SafeGameObject.SetActiveSafe(gameObject, false);
	}

    public void OnBtnNormalClick()
    {
        // isDirty makes UIDungeonMap3D.Update rebuild the stages and refocus the camera on its
        // next frame.
        DungeonDataManager.instance.isDirty = true;
        DungeonDataManager.instance.diffType = GlobalDef.DungeonDiffType.NORAML;
        bCurSelectNormal = true;
        SetButtonState();
    }

    public void OnBtnSpecialClick()
    {
        DungeonDataManager.instance.isDirty = true;
        DungeonDataManager.instance.diffType = GlobalDef.DungeonDiffType.SPECIAL;
        bCurSelectNormal = false;
        SetButtonState();

        // The first switch to special mode clears bFirstShowSpecial and saves it, so later calls
        // to Show keep the tip hidden.
        if (DungeonDataManager.instance.bFirstShowSpecial)
        {
            DungeonDataManager.instance.bFirstShowSpecial = false;
            DungeonDataManager.instance.saveData();
            if (null != specialTip)
            {
                SafeGameObject.SetActiveSafe(specialTip, false);
            }
        }
    }

    /// <summary>
    /// The selected button is forced into the Pressed state and its label gets SELECT_COLOR, and
    /// the cover switches between two PVE textures. The top-left group shows only in special mode.
    /// Each widget is null-checked, so any of them may be left unassigned.
    /// </summary>
    void SetButtonState()
    {
		if(null != btnNormal)
		{
        	btnNormal.SetState(bCurSelectNormal ? UIButtonColor.State.Pressed : UIButtonColor.State.Normal, true);
		}
		if(null != btnSpecial)
		{
        	btnSpecial.SetState(bCurSelectNormal ? UIButtonColor.State.Normal : UIButtonColor.State.Pressed, true);
		}
		if(null != btnNormalTxt)
		{
			btnNormalTxt.color = bCurSelectNormal ? SELECT_COLOR : UNSELECT_COLOR;
		}
		if(null != btnSpecialTxt)
		{
			btnSpecialTxt.color = bCurSelectNormal ? UNSELECT_COLOR : SELECT_COLOR;
		}
		if( null != coverTexture)
		{
			coverTexture.mainTexture = PrefabManager.Instance().GetTexture( "Png/_UITexture/PVE", bCurSelectNormal ? "main_city_28" : "main_city_28_1");
		}
		if(null != topLeft)
		{
			SafeGameObject.SetActiveSafe(topLeft, !bCurSelectNormal);
		}

		// Collection controls are updated only in special mode. Example: with num 0 the button is
		// disabled and its hint label shows; with num 3 the button is enabled and the label hides.
		if( !bCurSelectNormal )
		{
			int num = DungeonDataManager.instance.GetPassedSpecialDungeonNum();
            if (null != m_collectionBtn)
            {
                m_collectionBtn.isEnabled = num > 0;
			}
			if (null != m_collectionBtnText)
			{
				SafeGameObject.SetActiveSafe(m_collectionBtnText.gameObject, num == 0);
			}
		}
    }

	public void ShowCollection()
	{
		// When the request returns false, the callback runs directly so the panel still opens.
		if (!DungeonDataManager.instance.GetCollectionInfoRequest(600, new EventDelegate.Callback(ShowCollectionCallBack)))
		{
			ShowCollectionCallBack();
		}
	}

	private void ShowCollectionCallBack()
	{
		if (null != m_collection)
		{
			m_collection.Show();
			m_collection.UpdateUI();
		}
	}
}
