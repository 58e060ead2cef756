/*
 * On/off control for one setting chosen by `switchType`: background music, game sound or screen
 * quality. `Start` sets the label text and shows the on or off sprite from the value stored in
 * `UserData`. `OnHighLevel` and `OffHighLevel` swap the sprites and call `OnSwitch`. `OnSwitch`
 * writes the new value to `UserData`, applies a volume of 1 or 0 or a quality change, and stores
 * the bool through `PlayerPrefsX` under a key picked per type.
 */
using UnityEngine;

public class HighLevelSwitch : MonoBehaviour 
{ 
    public GameObject offSprite;
    public GameObject onSprite;
    public UILabel label;

    public GlobalDef.SwitchType switchType;

    void Start()
    {
        // When `label` is unset, this whole block is skipped, so the sprites are not initialized
        // either.
        if (label)
        {
            // Stays true for a `switchType` that matches none of the three cases, so the on sprite
            // is shown.
            bool bflg = true;
            if (switchType == GlobalDef.SwitchType.BACKGROUND_SOUND)
            {
                label.text = TextDataManager.GetText("UI_TEXT_SETTING_BG_MUSIC");
                bflg = UserData.instance.backgroundSoundSwitch;
            }
            else if (switchType == GlobalDef.SwitchType.SOUND)
            {
                label.text = TextDataManager.GetText("UI_TEXT_SETTING_GAME_SOUND");
                bflg = UserData.instance.soundSwitch;
            }
            else if (switchType == GlobalDef.SwitchType.SCREEN_QUALITY)
            {
                label.text = TextDataManager.GetText("UI_TEXT_SETTING_HD");
                bflg = UserData.instance.screenQualitylSwitch;

                // The screen-quality switch reads its value and then deactivates its own
                // GameObject; the sprite states below are still set.
                SafeGameObject.SetActiveSafe(this.gameObject, false);
            }

            if (onSprite)
            {
                SafeGameObject.SetActiveSafe(onSprite, bflg);
            }
            if (offSprite)
            {
                SafeGameObject.SetActiveSafe(offSprite, !bflg);
            }
        }
    }

    public void OnHighLevel()
    {
        Debug.Log("OnHighLevel");
        if (onSprite)
        {
            SafeGameObject.SetActiveSafe(onSprite, true);
        }
        if (offSprite)
        {
            SafeGameObject.SetActiveSafe(offSprite, false);
        }

        OnSwitch(true);
    }

    public void OffHighLevel()
    {
        Debug.Log("OffHighLevel");
        if (offSprite)
        {
            SafeGameObject.SetActiveSafe(offSprite, true);
        }
        if (onSprite)
        {
            SafeGameObject.SetActiveSafe(onSprite, false);
        }

        OnSwitch(false);
    }

    void OnSwitch(bool onSwitch)
    {
        // SOUND never replaces this default, so the sound switch is saved under the PRO_SOUND_SWITCH key.
        string temp = UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_SOUND_SWITCH];

        if (switchType == GlobalDef.SwitchType.BACKGROUND_SOUND)
        {
            temp = UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_BACKGROUND_SOUND_SWITCH];
            UserData.instance.backgroundSoundSwitch = onSwitch;
            // The bool becomes a volume of 1 or 0 before it is passed on.
            int volume = onSwitch ? 1 : 0;
            UserData.instance.setBackGroundMusicVolume(volume);
        }
        else if (switchType == GlobalDef.SwitchType.SOUND)
        {
            UserData.instance.soundSwitch = onSwitch;

            int volume = onSwitch ? 1 : 0;
            UserData.instance.setMusicVolume(volume);
        }
        else if (switchType == GlobalDef.SwitchType.SCREEN_QUALITY)
        {
            temp = UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_SCREEN_QUALITY_SWITCH];
            UserData.instance.screenQualitylSwitch = onSwitch;
            // The quality change is applied only when a `LevelSetting` instance exists, but the
            // value is still saved below.
            if (LevelSetting.instance)
            {
                LevelSetting.instance.changedSceneQuality(onSwitch);
            }
        }

        PlayerPrefsX.SetBool(temp, onSwitch);
    }
}
