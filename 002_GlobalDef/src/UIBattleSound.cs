/*
 * Volume button for the battle settings. Pressing it steps music or sound volume up or down on
 * UIBattleSetting, and holding it repeats the step every 0.2 s. OnPress applies the first step and
 * records the time; Update repeats the step while isPress holds.
 */
using UnityEngine;

/// <summary>
/// 战斗按钮的声音
/// </summary>
public class UIBattleSound : MonoBehaviour
{
    public enum SoundType
    {
        Sound,
        BGM,
    }

    public enum ButtonType
    {
        Up = 0,
        Down = 1,
    }

    [SerializeField]
    SoundType soundType = SoundType.Sound;

    [SerializeField]
    ButtonType buttonType = ButtonType.Down;

    [SerializeField]
    UIBattleSetting setCtrl;


    bool isPress = false;

    float timeParam = 0;

    // Use this for initialization
    void Start()
    {
        // If not wired in the inspector, the settings controller is looked up among the parent
        // objects.
        if( setCtrl == null )
        {
            setCtrl = KMTools.FindInParents<UIBattleSetting>( gameObject );
        }
    }

    // Update is called once per frame
    void Update()
    {
        if( isPress )
        {
            // Uses real time since startup, so the repeat rate ignores Time.timeScale.
            if( Time.realtimeSinceStartup > ( timeParam + 0.2f ) )
            {
                timeParam = Time.realtimeSinceStartup;
                SetSound();
            }
        }
    }

    void OnPress( bool isPress )
    {
        this.isPress = isPress;
        if( isPress )
        {
            timeParam = Time.realtimeSinceStartup;
            SetSound();
        }
    }

    void SetSound()
    {
        // BGM maps to the music calls and Sound to the sound calls; Down lowers the volume and Up
        // raises it.
        switch(soundType )
        {
            case SoundType.BGM:
                {
                    if( buttonType == ButtonType.Down )
                    {
                        setCtrl.BtnMusicTurnDown();
                    }
                    else
                    {
                        setCtrl.BtnMusicTurnUp();
                    }
                }
                break;
            case SoundType.Sound:
                {
                    if( buttonType == ButtonType.Down )
                    {
                        setCtrl.BtnSoundTurnDown();
                    }
                    else
                    {
                        setCtrl.BtnSoundTurnUp();
                    }
                }
                break;
        }
    }


}
