/*
 * Fills the settings window's button labels from TextDataManager in Start and adjusts visibility
 * on each enable. OnEnable first hides the exit button in guide battles or the normal guide
 * module, except in GUIDE_DUNGEON_ID2 and GUIDE_DUNGEON_ID4, then shows it again for any non-PVP
 * dungeon whose id is at least GUIDE_DUNGEON_ID8, so the second rule wins when both apply. In the
 * scene named DemoMainScene it hides help, about and service and shows the version label.
 */
using UnityEngine;

public class UIBattleSetting : MonoBehaviour
{
    public Transform exitBtn;
    public Transform Help;
    public Transform About;
    public Transform Service;
    public UILabel settingVersion;

    [SerializeField]
    private UILabel btnHelpText;
    [SerializeField]
    private UILabel btnAboutText;
    [SerializeField]
    private UILabel btnServiceText;

    void Awake()
    {

    }

    // Use this for initialization
    void Start()
    {
        if (btnHelpText)
        {
            btnHelpText.text = TextDataManager.GetText("BTN_HELP_TEXT");
        }

        if (btnAboutText)
        {
            btnAboutText.text = TextDataManager.GetText("BTN_ABOUT_TEXT");
        }

        if (btnServiceText)
        {
            btnServiceText.text = TextDataManager.GetText("BTN_SERVICE_TEXT");
        }
    }

    void Update()
    {

    }

    void OnEnable()
    {
        int guideModule = MonoInstancePool.getInstance<GuideLocalData>(true, null).curGuideModule;
        // 战斗中隐藏退出按钮
        if (MonoInstancePool.getInstance<GuideLocalData>(true, null).isInGuideGame() || guideModule == (int)GuideModuleType.NORMAL)
        {
            // Example: a guide battle in GUIDE_DUNGEON_ID2 leaves the exit button as it was.
            if (LevelData.curDungeonId != GlobalData.GUIDE_DUNGEON_ID2 && LevelData.curDungeonId != GlobalData.GUIDE_DUNGEON_ID4 && null != exitBtn)
            {
                // 引导关 退出战斗按钮不显示
                SafeGameObject.SetActiveSafe(exitBtn.gameObject, false);
            }
        }
        if (LevelData.curDungeonId != GlobalData.PVP_DUNGEON_ID && LevelData.curDungeonId >= GlobalData.GUIDE_DUNGEON_ID8 && null != exitBtn)
        {
            // 战斗引导副本和 PVP 需要隐藏退出按钮
            SafeGameObject.SetActiveSafe(exitBtn.gameObject, true);
        }
        // The scene is matched by name through Application.loadedLevelName; the version text comes
        // from ChannelMgr's versionName.
        if (string.Compare(Application.loadedLevelName, "DemoMainScene") == 0)
        {

            Help.gameObject.SetActive(false);
            About.gameObject.SetActive(false);
            Service.gameObject.SetActive(false);

            settingVersion.gameObject.SetActive(true);
            settingVersion.text = "Version: " + ChannelMgr.GetInstance().versionName;
        }
        if (UserData.instance.backgroundSoundSwitch)
        {
        }

    }

    public void BtnMusicTurnDown()
    {
    }
    public void BtnMusicTurnUp()
    {
    }
    public void BtnSoundTurnDown()
    {
    }
    public void BtnSoundTurnUp()
    {
    }

    public void OnHighLevel()
    {
        Debug.Log("OnHighLevel");
    }
    public void OffHighLevel()
    {
        Debug.Log("OffHighLevel");
    }

    void OnDisable()
    {

    }
}
