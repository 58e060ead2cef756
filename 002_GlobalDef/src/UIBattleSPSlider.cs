/*
 * Mirrors the SP slider onto a second slider and makes it pulse once SP reaches a threshold. Start
 * disables the component when sldSP, twn or the foreground is missing and derives the threshold
 * from the step count; Update copies value, width and steps each frame and, at or above the
 * threshold, enables the tween and swings the overlay alpha between 0 and 1.
 */
using UnityEngine;

public class UIBattleSPSlider : MonoBehaviour
{
    [SerializeField]
    private UISlider sldTarget;
    [SerializeField]
    private UISlider sldSP;
    [SerializeField]
    private UITweener twn;
    [SerializeField]
    private float timeSpeed = 0.5f;
    /// <summary>
    /// Threshold on the slider value; Start sets it to 3 / (numberOfSteps + 1) - 0.05. Example: 9
    /// steps give 3/10 - 0.05 = 0.25.
    /// </summary>
    float percent = 1f;
    /// <summary>
    /// Current overlay alpha; moves by Time.deltaTime * timeSpeed, so at 0.5 one sweep from 0 to 1
    /// takes 2 s.
    /// </summary>
    float timeParam;

    UISprite sprForground;
    private bool isSwitch;
    private bool isTimeAdd;  
    void Start()
    {
        if (sldSP == null || twn == null)
        {
            base.enabled = false;
            return;
        }

        if (sldSP.foregroundWidget == null)
        {
            base.enabled = false;
            return;
        }

        int size = sldSP.numberOfSteps + 1;
        sprForground = sldSP.foregroundWidget as UISprite;
        percent = 3f / size;
        percent -= 0.05f;
    }

    void Update()
    {
        if (sldTarget)
        {
            sldTarget.foregroundWidget.width = sprForground.width;
            sldTarget.numberOfSteps = sldSP.numberOfSteps;

            // isSwitch is recomputed only when the value changes, and the tween is stopped on each
            // change before the pulse branch turns it back on.
            if (sldTarget.value != sldSP.value)
            {
                sldTarget.value = sldSP.value;
                if (twn)
                {
                    twn.enabled = false;
                }

                isSwitch = (sldTarget.value >= percent);
            }

            if (isSwitch)
            {
                if (twn)
                {
                    twn.enabled = true;
                }

                if (isTimeAdd)
                {
                    timeParam += Time.deltaTime * timeSpeed;
                    if (timeParam >= 1f)
                    {
                        isTimeAdd = false;
                    }
                }
                else
                {
                    timeParam -= Time.deltaTime * timeSpeed;
                    if (timeParam <= 0f)
                    {
                        isTimeAdd = true;
                    }
                }

                sldTarget.foregroundWidget.enabled = true;
                sldTarget.foregroundWidget.alpha = timeParam;
            }
            else
            {
                sldTarget.foregroundWidget.enabled = false;
                if (twn)
                {
                    twn.enabled = false;
                }
            }
        }
    }
}
