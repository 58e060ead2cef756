/*
 * Hero slot in the fortress task picker that tells short taps from long presses. OnPress starts a
 * timer that Update advances; past 0.5 seconds Update may open the hero info window, and an
 * earlier release counts as a short click. A short click adds the hero to the current task or
 * removes it through FortressTaskManager, flags the UITaskDetail panel to redraw, and refreshes
 * the mask and expedition markers through UpdateMask.
 */
using UnityEngine;

public class UISetTaskHero : MonoBehaviour
{
    /// <summary>
    /// Guid used with HeroManager.getHeroByGuid and FortressTaskManager.
    /// </summary>
    private int heroId;
    /// <summary>
    /// Index passed to UIGeneralProperty.SetHeroData when a long press opens the info window.
    /// </summary>
    private int index;
    public GameObject DetailWindow;
    public GameObject Mask;
    public GameObject StatusFight;
    public GameObject StatusExpedition;
    public GameObject InfoWindow;
    private bool pressing = false;

    private float timeDelta = 0.0f;
    private Vector2 startPos = new Vector2();
    public bool bExpedition = false;//远征
    public bool bFight = false;
    public bool bMask = false;          //遮罩

	// Use this for initialization
	void Start () {
	
	}

    void OnDisable()
    {
        SafeGameObject.SetActiveSafe(InfoWindow.transform.parent.gameObject, false);
    }

	// Update is called once per frame
	void Update () {
        if (pressing)
        {
            timeDelta += Time.deltaTime;
            // Once the press passes 0.5 s this runs once, because pressing is cleared whether or
            // not OnLongClick fires.
            if (timeDelta > 0.5)
            {
                Vector2 s_currentPos = UICamera.lastTouchPosition;
                if (Mathf.Abs(s_currentPos.x - startPos.x) < 10 ||
                   Mathf.Abs(s_currentPos.y - startPos.y) < 10)
                {
                    OnLongClick();
                }
                pressing = false;
            }                  

        }
	}


    public void SetHeroId(int id, int idx)
    {
        heroId = id;
        index = idx;
        HeroData _hero = HeroManager.instance.getHeroByGuid(id);
        if (_hero != null)
        {
            UpdateMask(_hero.isExpedition);
        }
        
    }

    public void OnShortClick()
    {
        Debug.Log("hero id is " + heroId);
        // A hero showing the expedition status cannot be toggled.
        if(StatusExpedition.activeSelf == true)
        {
            return;
        }
        // With the mask shown, a tap removes the hero from the current task. Otherwise the tap
        // adds the hero, but only while the detail window is open.
        if(Mask.activeSelf)
        {
            MonoInstancePool.getInstance<FortressTaskManager>().CancelCurrentTaskHero(heroId);

            UpdateMask(HeroManager.instance.getHeroByGuid(heroId).isExpedition);
            DetailWindow.GetComponent<UITaskDetail>().needUpdate = true;
        }                      

        else
        {
            
            if (DetailWindow != null && DetailWindow.activeSelf)
            {
                bool bSet = MonoInstancePool.getInstance<FortressTaskManager>().SetCurrentTaskHero(heroId);
                DetailWindow.GetComponent<UITaskDetail>().needUpdate = true;
                UpdateMask(HeroManager.instance.getHeroByGuid(heroId).isExpedition);
            }            
        }
    }

    void UpdateMask(bool isExpedition)
    {
        FortressTaskStatus fightStatus = FortressTaskManager.instance.GetTaskStatusByHeroGuid(heroId);

        // For a new task, the mask follows the expedition flag. In any other state the expedition
        // marker follows it instead and the mask is hidden.
        if (fightStatus == FortressTaskStatus.New)
        {
            SafeGameObject.SetActiveSafe(Mask, isExpedition);
        }
        else
        {
            SafeGameObject.SetActiveSafe(StatusExpedition, isExpedition);
            SafeGameObject.SetActiveSafe(Mask, false);
        }
        
    }

    public void OnLongClick()
    {
        Debug.Log("Long Click");
        SafeGameObject.SetActiveSafe(InfoWindow.transform.parent.gameObject, true);
        UIGeneralProperty generalProperty = InfoWindow.GetComponent<UIGeneralProperty>();
        generalProperty.SetHeroData(index);
        generalProperty.Show(false);
        generalProperty.HideAllButton();
    }

    public void OnPress(bool isPressed)
    {
        if (!isPressed)
        {
            pressing = false;
            // A release after more than 0.5 s produces no short click; the long-press case is left
            // to Update.
            if (timeDelta > 0.5)
            {
            }
            else
            {
                OnShortClick();
            }
        }
        else
        {
            pressing = true;
            timeDelta = 0;
            // Starting position used by Update's movement test.
            startPos = UICamera.lastTouchPosition;
           
        }
    }
}
