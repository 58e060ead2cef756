/*
 * Fills one row of the arcade result screen: a level label, an info label, a score label and a
 * rank sprite. SetScore and SetNull format the level through the localized
 * UI_TEXT_ARCADE_DUNGEON_INDEX template. SetMain and SetAttach write strings the caller has
 * already built, and SetMain also draws the rank badge. Every widget is optional, and each setter
 * skips any reference left unassigned in the inspector. GetSprNameByScoreLevel is static, so other
 * panels can map a rank to a sprite without an instance.
 */
using UnityEngine;

public class UIArcadeScore : MonoBehaviour
{
	[SerializeField]
	private UILabel labLevel;
	[SerializeField]
	private UILabel labInfo;

	[SerializeField]
	private UISprite sprScoreLv;

	[SerializeField]
	private UILabel labScore;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

    /// <summary>
    /// Both localized templates are passed to string.Format as the format with one argument, so
    /// they fill a {0} placeholder; level 3 with a template of "Stage {0}" would read "Stage 3".
    /// </summary>
    public void SetScore(int level, ArcadeScore.Level sl, int score)
    {
        if(labLevel)
        {
            string wawa = TextDataManager.GetText("UI_TEXT_ARCADE_DUNGEON_INDEX", null, TextDataManager.LANGUAGE.DEFAULT);
            labLevel.text = string.Format(wawa, level);

        }

        if(sprScoreLv)
        {
            sprScoreLv.spriteName = GetSprNameByScoreLevel(sl);
            // MakePixelPerfect resizes the widget to the native size of the sprite just chosen.
            sprScoreLv.MakePixelPerfect();
        }

        if(labScore)
        {
            string hj = TextDataManager.GetText("UI_TEXT_ARCADE_SCORE", null, TextDataManager.LANGUAGE.DEFAULT);
            labScore.text = string.Format(hj, score);
        }
    }


    /// <summary>
    /// Used for a level with no score: the rank sprite is disabled rather than renamed, and the
    /// score shows a literal 0 in white.
    /// </summary>
    public void SetNull(int level)
    {
        if (labLevel)
        {
            string wawa = TextDataManager.GetText("UI_TEXT_ARCADE_DUNGEON_INDEX", null, TextDataManager.LANGUAGE.DEFAULT);
            labLevel.text = string.Format(wawa, level);

        }

        if (sprScoreLv)
        {
            sprScoreLv.enabled = false;
           
        }

        if (labScore)
        {
            labScore.text = "0";
            labScore.color = Color.white;

        }


    }

    /// <summary>
    /// The info and score strings arrive already formatted; only the rank is turned into a small
    /// sprite here.
    /// </summary>
    public void SetMain(string info, string score, ArcadeScore.Level sl)
    {
        SetAttach(info, score);
        if (sprScoreLv)
        {
            sprScoreLv.spriteName = GetSprNameByScoreLevel(sl);
            sprScoreLv.MakePixelPerfect();
        }

    }

    public void SetAttach(string info, string score)
    {
        if (labInfo)
        {
            labInfo.text = info;
        }

        if (labScore)
        {
            labScore.text = score;
        }
    }

    /// <summary>
    /// Maps a rank to a sprite name. isSmall defaults to true and picks the suffixed variant, so B
    /// gives JJ_LV_Bb, or JJ_LV_B when false. A rank outside the six cases returns an empty string.
    /// </summary>
    public static string GetSprNameByScoreLevel(ArcadeScore.Level sl, bool isSmall = true)
    {
        string sprName = string.Empty;
        switch (sl)
        {

            case ArcadeScore.Level.A:
                if (isSmall)
                {
                    sprName = "JJ_LV_Aa";
                }
                else
                {
                    sprName = "JJ_LV_A";
                }

                break;
            case ArcadeScore.Level.B:

                if (isSmall)
                {
                    sprName = "JJ_LV_Bb";
                }
                else
                {
                    sprName = "JJ_LV_B";
                }


                break;

            case ArcadeScore.Level.C:
                if (isSmall)
                {
                    sprName = "JJ_LV_Cc";
                }
                else
                {
                    sprName = "JJ_LV_C";
                }


                break;

            case ArcadeScore.Level.D:
                if (isSmall)
                {
                    sprName = "JJ_LV_Dd";
                }
                else
                {
                    sprName = "JJ_LV_D";
                }


                break;

            case ArcadeScore.Level.S:
                if (isSmall)
                {
                    sprName = "JJ_LV_Ss";
                }
                else
                {
                    sprName = "JJ_LV_S";
                }


                break;

            // SS reuses the S names with a 1 suffix: JJ_LV_Ss1 when small, JJ_LV_S1 when large.
            case ArcadeScore.Level.SS:
                if (isSmall)
                {
                    sprName = "JJ_LV_Ss1";
                }
                else
                {
                    sprName = "JJ_LV_S1";
                }

                break;
        }


        return sprName;
    }
}
