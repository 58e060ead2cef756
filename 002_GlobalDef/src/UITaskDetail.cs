/*
 * Detail panel for one fortress task. UpdateUI(id) stores taskId, fills in the description, level
 * limit, success chance, assigned hero icons and requirement icons, and sets the buttons by task
 * status. A finished task hands over to DetailFinishWindow and hides this panel. Other scripts set
 * needUpdate, and Update redraws once while the panel is active. Switching tasks or disabling the
 * panel calls ResetHero(false) on the previous task.
 */
using UnityEngine;

public class UITaskDetail : MonoBehaviour
{

    public UISprite[] Heros;
    public UILabel[] LabelNoHero;
    public UISprite[] Skills;
    public UILabel LabelDesc;
    public UILabel LabelPercent;
    public UILabel LabelLevelLimit;

    public GameObject StartButton;
    public GameObject QuickButton;
    public GameObject ProcessIcon;
    public GameObject DetailFinishWindow;
    public UITable TaskTable;
    public GameObject ParticleObj;

    /// <summary>
    /// The four sprite tables match requirement categories 0 to 3 in GetLimitName and are indexed
    /// by requirement id. Blank entries sit at the low indexes.
    /// </summary>
    private string[] spriteNameType1 =
        {
        " ",
        "wei",
        "shu",
        "wu",
        "qun"
    };
    /// <summary>
    /// Used instead of spriteNameType1 when TextDataManager reports the TW language; only the
    /// fourth entry differs.
    /// </summary>
    private string[] spriteNameType1_TW =
        {
        " ",
        "wei",
        "shu",
        "wu_TW",
        "qun"
    };

    private string[] spriteNameType2 =
        {
        " ",
        " ",
        "cike",
        "mengshi",
        "qiangke",
        "sheshou",
        "moushi"
    };

    private string[] spriteNameType3 =
    {
        string.Empty,
        "nan",
        "nv"
    };

	private string[] spriteNameType4 =
	{
		" ",
		"anying",
		"kuangzhan",
		"zhinang",
		"jiangxin"
	};

    /// <summary>
    /// Text keys that GetLimitDesc resolves through TextDataManager.GetText. They line up index for
    /// index with the sprite tables.
    /// </summary>
    private string[] descType1 =
        {
        " ",
        "UI_TEXT_NEED_WEI_GENERAL",
        "UI_TEXT_NEED_SHU_GENERAL",
        "UI_TEXT_NEED_WU_GENERAL",
        "UI_TEXT_NEED_QUN_GENERAL"
    };

    private string[] descType2 =
        {
        " ",
        " ",
        "UI_TEXT_NEED_ASSASSIN_GENERAL",
        "UI_TEXT_NEED_BRAVEWARRIOR_GENERAL",
        "UI_TEXT_NEED_SPEAR_GENERAL",
        "UI_TEXT_NEED_ARCHER_GENERAL",
        "UI_TEXT_NEED_ADVISER_GENERAL"
    };

    private string[] descType3 =
    {
        string.Empty,
        "UI_TEXT_NEED_MALE_GENERAL",
        "UI_TEXT_NEED_FEMALE_GENERAL"
    };

	private string[] descType4 =
	{
		" ",
		"UI_TEXT_NEED_STEALTH_GENERAL",
		"UI_TEXT_NEED_1VS100_GENERAL",
		"UI_TEXT_NEED_ADVICE_GENERAL",
		"UI_TEXT_NEED_BUILD_GENERAL"
	};
    /// <summary>
    /// Set by hero slots and by OnDisable; Update clears it after one redraw.
    /// </summary>
    public bool needUpdate = false;
    public int taskId = 0;      //保存和切换时的旧task id

	// Use this for initialization
	void Start () {
	
	}

    void OnDisable()
    {
        // Disabling calls ResetHero(false) on the task shown and sets needUpdate, so the panel
        // redraws when it is next active.
        FortressTask task = FortressTaskManager.instance.GetTask(taskId);
        if (task != null)
        {
            task.ResetHero(false);
        }
        needUpdate = true;
    }
	
	// Update is called once per frame
	void Update () {
        if (this.gameObject.activeSelf && needUpdate)
        {
            UpdateUI(taskId);     
            needUpdate = false;
        }
	}
    public void UpdateUI(int id)
    {
        // Compared before taskId is overwritten, so the previous task's heroes are reset only when
        // switching to a different id.
        if (taskId != id && FortressTaskManager.instance.GetTask(taskId) != null)
        {
            FortressTaskManager.instance.GetTask(taskId).ResetHero(false);
        }
        taskId = id;
        FortressTask task = FortressTaskManager.instance.GetTask(id);
        if (task == null)
        {
            // For an unknown id, taskId still changes but nothing is drawn.
            return;
        }
        UpdateBase(task);
        switch (task.currentStatus)
        {
            case FortressTaskStatus.New:
                {
                    SafeGameObject.SetActiveSafe(ProcessIcon, false);
                }
                break;

            case FortressTaskStatus.InProgress:
                {
                    SafeGameObject.SetActiveSafe(StartButton, false);
                    SafeGameObject.SetActiveSafe(QuickButton, false);
                    SafeGameObject.SetActiveSafe(ProcessIcon, true);
                }
                break;

            case FortressTaskStatus.Success:
            case FortressTaskStatus.Fail:
                {
                    // The handover happens only while this panel is visible.
                    if (this.gameObject.activeSelf)
                    {
                        // Moves the finish window under this panel's parent at a fixed offset,
                        // then hides this panel. Hiding triggers OnDisable, which resets the
                        // task's heroes and flags a redraw.
                        DetailFinishWindow.transform.parent = this.transform.parent;
                        DetailFinishWindow.transform.localPosition = new Vector3(0, -39, 0);
                        SafeGameObject.SetActiveSafe(this.gameObject, false);
                        SafeGameObject.SetActiveSafe(DetailFinishWindow, true);
                        TaskTable.repositionNow = true;
                        DetailFinishWindow.GetComponent<UIDetailFinish>().UpdateUI(taskId);
                    }
                    
                }
                break;

            default:
                break;
        }
    }

    private void UpdateBase(FortressTask task)
    {
        LabelDesc.text = task.description;
        HeroData heroData = HeroManager.instance.getMainHero();

        if (heroData != null)
        {
            // The level limit text is written only when a main hero exists.
            LabelLevelLimit.text =string.Empty+task.limitLevel;
        }
        string percent = TextDataManager.GetText("UI_TEXT_FORTRESS_SUCCESS_PROBABILITY");
        LabelPercent.text = string.Format(percent, task.passPercent);

        // A pass chance of zero or less offers the quick button instead of the start button.
        if (task.passPercent <= 0)
        {
            SafeGameObject.SetActiveSafe(this.QuickButton, true);
            SafeGameObject.SetActiveSafe(this.StartButton, false);
        }
        else
        {
            SafeGameObject.SetActiveSafe(this.QuickButton, false);
            SafeGameObject.SetActiveSafe(this.StartButton, true);
        }

        // Loops up to limitHeroCount, so Heros, LabelNoHero and activeHeroIds need at least that
        // many entries. An id of -1 marks an empty slot.
        for (int i = 0; i < task.limitHeroCount; i++)
        {
            // Gives the slot's hero id, including -1, to the CancelTaskHero on the icon's parent.
            Heros[i].transform.parent.gameObject.GetComponent<CancelTaskHero>().heroId = task.activeHeroIds[i];
            if (task.activeHeroIds[i] == -1)
            {
                Heros[i].spriteName = string.Empty;
                SafeGameObject.SetActiveSafe(LabelNoHero[i].gameObject, true);
            }
            else
            {
                HeroData _hero = HeroManager.instance.getHeroByGuid(task.activeHeroIds[i]);
                if (_hero != null)
                {
                    Heros[i].spriteName = _hero.icon;
                }
                else
                {
                    Heros[i].spriteName = string.Empty;
                }
                SafeGameObject.SetActiveSafe(LabelNoHero[i].gameObject, false);
            }
        }
        UpdateLimit();
    }

    /// <summary>
    /// Packs requirements into the icons: a category with id 0 is skipped and the rest fill icons
    /// from the front. For example, ids {2,0,1,0} set icon 0 from spriteNameType1[2] and icon 1
    /// from spriteNameType3[1], then hide icons 2 and 3. Reads taskId, so UpdateUI must have set it
    /// first.
    /// </summary>
    private void UpdateLimit()
    {
        FortressTask task = FortressTaskManager.instance.GetTask(taskId);
        int skillCount = Skills.Length;
        // Four slots, one for each category that GetLimitName and GetLimitDesc handle.
        string[] names = new string[4];
        string[] descs = new string[4];
        bool[] fits = new bool[4];
        int count = 0;
        bool fit = false;

        for (int i = 0; i < skillCount; i++)
        {
            if (task.limitSkillIds[i] == 0)
            {
                continue;
            }
            names[count] = GetLimitName(i, task.limitSkillIds[i]);
            descs[count] = GetLimitDesc(i, task.limitSkillIds[i]);
            fits[count] = task.limitSkillFits[i] > 0;
            count++;
        }

        for (int i = 0; i < skillCount; i++)
        {
            if (i >= count)
            {
                SafeGameObject.SetActiveSafe(Skills[i].gameObject, false);
            }
            else
            {
                Skills[i].spriteName = names[i];
                SafeGameObject.SetActiveSafe(Skills[i].gameObject, true);
                UILimit limit = Skills[i].gameObject.GetComponent<UILimit>();
                limit.desc = descs[i];
                // Each refresh closes any description that is open.
                limit.CloseDesc();

                // Fit flags are collected by category index together with names and descs.
                fit = fits[i];
                limit.SetFit(fit);
            }
        }
    }

    /// <summary>
    /// index is the category position in limitSkillIds and nameId is the row in that category's
    /// table; an unknown category returns an empty name.
    /// </summary>
    private string GetLimitName(int index, int nameId)
    {
        switch (index)
        {
            case 0: 
                {
                    if (TextDataManager.IsCurrentLanguageTW())
                        return spriteNameType1_TW[nameId];
                    else
                        return spriteNameType1[nameId];
                }
                
            case 1:
                return spriteNameType2[nameId];
            case 2:
                return spriteNameType3[nameId];
			case 3:
				return spriteNameType4[nameId];

            default: break;
        }

        return string.Empty;
    }

    /// <summary>
    /// For an unknown category, desc stays empty and that empty key is passed to GetText.
    /// </summary>
    private string GetLimitDesc(int index, int descId)
    {
        string desc = string.Empty;
        switch (index)
        {
            case 0:
                desc = descType1[descId];
                break;
            case 1:
                desc = descType2[descId];
                break;

            case 2:
                desc = descType3[descId];
                break;
			
			case 3:
				desc = descType4[descId];
					break;

            default: break;
        }

        return TextDataManager.GetText(desc);
    }

    public void OnClick()
    {
        FortressTaskManager.instance.StartTask(taskId);
        StartParticle();
        // Redraws after starting, so the buttons and progress icon follow the task's new status.
        this.UpdateUI(taskId);
    }

    public void QuickSelect()
    {
        
    }

    public void StartParticle()
    {
        SafeGameObject.SetActiveSafe(StartButton, false);
        // The particle is created at the origin, then reparented to this panel and moved onto the
        // progress icon's local position.
        GameObject explosion = (GameObject)Instantiate(ParticleObj, Vector3.zero, Quaternion.identity);
        Transform t = explosion.transform;
        t.parent = this.transform;
        t.localPosition = ProcessIcon.transform.localPosition;
        SafeGameObject.SetActiveSafe(explosion, true);
    }
}
