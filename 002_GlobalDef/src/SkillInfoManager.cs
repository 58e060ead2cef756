/*
 * Builds level-dependent skill descriptions. Cached StaticSkillinfo rows supply a format string
 * and formula codes. Each of the three placeholders is filled with a value computed for the given
 * level and wrapped in color tags.
 */
using UnityEngine;
using System.Collections.Generic;

public class SkillInfoManager
{
    private Dictionary<int, SkillInfoItem> skillInfoDict = new Dictionary<int, SkillInfoItem>();

    /// <summary>
    /// Not a standalone singleton: it returns the instance owned by HeroManager.
    /// </summary>
    public static SkillInfoManager instance
    {
        get { return HeroManager.instance.skillInfoMng; }
    }

    private string COMMON_COLOR = "[FFFFFF]";
    private string NORMAL_COLOR = "[FFFFFF]";
    private string SPECIAL_COLOR = "[5AFE15]";
    public SkillInfoManager()
    {
    }

    #region 技能模板解析

    /// <summary>
    /// Parses each templateID once and returns the cached item afterwards, so all callers share it.
    /// </summary>
    public SkillInfoItem GetData(int templateID)
    {
        if (skillInfoDict.ContainsKey(templateID))
        {
            return skillInfoDict[templateID];
        }

        SkillInfoItem item = new SkillInfoItem();
        item.parseData(templateID);
        skillInfoDict.Add(templateID, item);

        return item;

    }

    public string GetInfo(int templateID, int lvl, bool bSpecial = false)
    {
        SkillInfoItem data = GetData(templateID);

        // Placeholders {0} to {2} take the results of formula0 to formula2; a higher placeholder
        // index would make string.Format throw.
        string info = string.Format(NORMAL_COLOR + data.info,
            GetValueByFormula(data.formula0, lvl, data, bSpecial),
            GetValueByFormula(data.formula1, lvl, data, bSpecial),
            GetValueByFormula(data.formula2, lvl, data, bSpecial));

        // Turns each literal \\n sequence in the text into a real line break.
        string strReplace = info.Replace("\\\\n", "\n");

        return strReplace;
    }

    public string GetValueByFormula(int _type, int lvl, SkillInfoItem data, bool bSpecial = false)
    {
        // Unknown formula codes fall back to the level itself, so code 0 at level 4 yields 4.
        string value = lvl.ToString();
        int val = 0;
        float fval = 0.0f;
        switch(_type)
        {
            case 1:
                // Codes 1 to 3 truncate to an int and add a percent sign: param1 10, varaible1 2.5
                // and level 3 give 17.5, shown as 17%.
                val = (int)(data.param1 + data.varaible1 * lvl);
                value = val + "%";
                break;
            case 2:
                val = (int)(data.param2 + data.varaible2 * lvl);
                value = val + "%";
                break;
            case 3:
                val = (int)(data.param3 + data.varaible3 * lvl);
                value = val + "%";
                break;
            case 4:
                // Codes 4 to 6 keep the fraction and print the float as is.
                fval = (float)(data.param1 + data.varaible1 * lvl);
                value = fval.ToString();
                break;
            case 5:
                fval = (float)(data.param2 + data.varaible2 * lvl);
                value = fval.ToString();
                break;
            case 6:
                fval = (float)(data.param3 + data.varaible3 * lvl);
                value = fval.ToString();
                break;
            default:
                break;
        }

        // bSpecial only swaps the opening tag; the closing tag is always COMMON_COLOR.
        if(bSpecial)
        {
            value = SPECIAL_COLOR + value + COMMON_COLOR;
        }
        else
        {
            value = NORMAL_COLOR + value + COMMON_COLOR;
        }

        return value;
        
    }

    #endregion
   
}
