/*
 * Result-screen card for one hero that animates the EXP bar through any levels gained. Init adds
 * the EXP to the HeroData, then EffectUpdateEXP starts a FloatLerp. Its EventUpdate callback moves
 * the slider. Its EventFinished callback chains one more lerp for each level gained and plays an
 * upgrade effect each time. isEffectint stops a second chain from starting while one is running.
 */
using UnityEngine;

public class UIFinishedCharacter : MonoBehaviour
{
	[SerializeField]
	private bool canMultInit;

	[SerializeField]
	private bool playOnInit = true;

	[SerializeField]
	private UISprite sprIcon;
	[SerializeField]
	private UILabel labLevel;
	[SerializeField]
	private UILabel labAddEXP;
	[SerializeField]
	private UISlider sldEXP;

	[SerializeField]
	private GameObject effParent;

	private HeroData playerData;

	private bool isInit = false;

	private float formExp = 0;

	private float toExp = 1;

	private int level = 1;

	private bool isUpgrade = false;

	private bool isEffectint = false;

	private float expTime
	{
		get
		{
			if(isUpgrade)
			{
				return 0.5f;
			}
			else
			{
				return 0.3f;
			}
		}
	}

	public void Init(Player player, HeroData data, int addEXP)
	{
		if(data == null)
		{
			SafeGameObject.SetActiveSafe(this.gameObject, false);
			return;
		}

		// A second call is refused unless canMultInit is set. Null data hides the card instead.
		if(!isInit || canMultInit)
		{
			isInit = true;

			labAddEXP.text = "+" + addEXP;

			playerData = data;
			//icon
			if(sprIcon)
			{
				if(player)
				{
					sprIcon.spriteName = player.iconNameByBattle;
				}
				else
				{
					// Template 100001 uses the player's own head icon instead of the data's icon.
					sprIcon.spriteName = data.templateID == 100001 ? HeadSetting.instance.GetMyHeadIconSpriteName() : data.icon;
				}
				
			}
			//level
			level = playerData.level;


			labLevel.text = string.Format("Lv{0}", level);
			
			// The start and target values are read before the EXP is added. The level is compared
			// only after the assignment, so setting exp may raise playerData.level.
			formExp = playerData.exp;

			toExp = playerData.expByNextLv;

			playerData.exp = playerData.exp + addEXP;
			
            // With no level-up, the bar animates from the old EXP to the new one, for example 40
            // to 70.
            if (level == playerData.level)
            {
                toExp = playerData.exp;
            }
			isUpgrade = playerData.level > level;
			
			EventUpdate(formExp, Color.white);
			
			if(playOnInit)
			{
				EffectUpdateEXP();
			}
		}
		else
		{
			Debug.LogError("init again ", gameObject);
		}
	}
	

	/// <summary>
	/// Call this yourself when playOnInit is false. expTime is read once per lerp: 0.5 s while
	/// levelling, 0.3 s otherwise.
	/// </summary>
	public void EffectUpdateEXP()
	{
		if(!isEffectint && playerData != null)
		{
			FloatLerp.instance.AddElement(new FloatLerp.Element(formExp, toExp, expTime, 
			                                                    true, FloatLerp.LerpType.Once), 
			                              EventUpdate, 
			                              EventFinished);

			isEffectint = true;
		}
	}

	private void EventUpdate(float cur, Color color)
	{
		formExp = cur;

		// The bar fill is the current EXP divided by the max EXP of the level being shown.
		float lvPercent = formExp / playerData.GetMaxEXPForLevel(level);

		sldEXP.value = lvPercent;
	}

	/// <summary>
	/// Each pass raises the shown level by one. Going from level 3 to level 5, the bar first fills
	/// level 3, then fills level 4 from 0 to its max, then runs level 5 from 0 to the final EXP.
	/// </summary>
	private void EventFinished()
	{
		if(isUpgrade)
		{
			ShowUpgradeEffect();

			level++;
			isUpgrade = playerData.level > level;

			labLevel.text = string.Format("Lv{0}", level);
            formExp = 0;
            if (isUpgrade)
            {
                //max
                toExp = playerData.GetMaxEXPForLevel(level);
            }
            else
            {
                toExp = playerData.exp;
            }
			
			EventUpdate(formExp, Color.white);
			
			FloatLerp.instance.AddElement(new FloatLerp.Element(formExp, toExp, expTime, 
			                                                    true, FloatLerp.LerpType.Once), 
			                              EventUpdate, 
			                              EventFinished);
		}
		else
		{
			isEffectint = false;
		}
	}

	private void ShowUpgradeEffect()
	{
		GameObject goParent = this.gameObject;
		if(effParent)
		{
			goParent = effParent;
		}
		
		GameObject upgradeEff = KMTools.AddGameObj(goParent, GetPrefab.uiEffUpgrade);

        SafeGameObject.SetActiveSafe(upgradeEff, true);
	}



	void Start ()
	{
	
	}

}
