/*
 * Holds tutorial progress for 20 modules together with the module and step that are currently
 * active. setFinish and setNotFinish write one flag and save the whole array at once. readData
 * loads the saved flags and sets closeGuide when every flag is done. It also sets startSecondGuide
 * from module 11 and the stars of three dungeons, then marks all modules done in memory if
 * closeGuide is set. The item_ fields record gear that resetEquip later switches back onto the
 * main hero.
 */
using UnityEngine;
using ProtoBuf;

/// <summary>
/// Keeps tutorial progress, one flag per module (0 = not done, above 0 = done), saved as an int
/// array under UserProName[(int)GlobalDef.UserPro.PRO_GUIDE_DATA].
/// </summary>
public class GuideLocalData : MonoBehaviour {

    /// <summary>
    /// The bounds checks below use the literal 20, which matches this array's size.
    /// </summary>
    public int[] module_finished = new int[20];
    /// <summary>
    /// Both start at -1. isInGuideGame returns false for that value.
    /// </summary>
    public int curGuideModule = -1;
    public int curGuideModuleStep = -1;
    public bool closeGuide;
    public bool startSecondGuide;

    /// <summary>
    /// 指引换装装备记录
    /// </summary>
    public EquipmentItem item_WEAPON;
    public EquipmentItem item_BODY;
    public EquipmentItem item_LEG;
    public EquipmentItem item_HAND;
    public EquipmentItem item_BOOT;
    public EquipmentItem item_JEWELRY;

    public bool canNotUseDodge;
    public bool canNotClickBack;

    public static GuideLocalData instance { get { return MonoInstancePool.getInstance<GuideLocalData>(); } }
    public static T getInstance<T>() where T : Component { return MonoInstancePool.getInstance<T>(); }

    public GuideLocalData() {
        for (int i = 0; i < module_finished.Length; i++) {
            module_finished[i] = 0;
        }
    }

    /// <summary>
    /// An index outside 0..19 counts as not finished rather than throwing.
    /// </summary>
    public bool isFinished(int type) {
        if (type<0 || type >= 20) {
            return false;
        }

        if (module_finished[type] > 0) {
            return true;
        }
        return false;
    }

    public void setCurFinish() {
        // Finishing module 13 also marks 14 done. curGuideModule is used directly as the index, so
        // it must be 0..19 here.
        if (curGuideModule == 13) {
            module_finished[14] = 1;
        }
        module_finished[curGuideModule] = 1;
        saveData();
    }

    public void setFinish(int type) {
        if (type < 0 || type >= 20) {
            return;
        }
        if (type == 13) {
            module_finished[14] = 1;
        }
        module_finished[type] = 1;
        saveData();
    }

    public void setNotFinish(int type) {
        if (type < 0 || type >= 20) {
            return;
        }
        module_finished[type] = 0;
        saveData();
    }

    public void saveData() {
        // The whole array is stored, and then GlobalFunc.SaveData persists it.
        PlayerPrefsX.SetIntArray(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_GUIDE_DATA], module_finished);
        GlobalFunc.SaveData();
    }

    public void readData() {
        if (PlayerPrefsX.hasKey(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_GUIDE_DATA])) {
            int[] tempInt = PlayerPrefsX.GetIntArray(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_GUIDE_DATA]);
            // Only the shorter of the two lengths is copied. A saved array of 15 entries fills
            // indices 0..14, and 15..19 keep their current values.
            for (int i = 0; i < tempInt.Length && i < module_finished.Length; i++) {
                module_finished[i] = tempInt[i];
            }
            // closeGuide can be set here only when saved data exists. Without saved data it keeps
            // its current value.
            if (allFinished()) {
                closeGuide = true;
            }
        }

        DungeonData tempData = DungeonDataManager.GetStaticData(360004);
        DungeonData tempData2 = DungeonDataManager.GetStaticData(360005);
        DungeonData tempData3 = DungeonDataManager.GetStaticData(360006);

        // This needs module 11 done and at least one star on each of the three dungeons. It is
        // recomputed on every read.
        if (isFinished(11) && tempData.star > 0 && tempData2.star > 0 && tempData3.star > 0) {
            startSecondGuide = true;
        } else {
            startSecondGuide = false;
        }

        if (closeGuide) {
            closeAllGuide();
        }
    }

    public void closeAllGuide() {
        // Flags are set only in memory. saveData is not called here.
        for (int i = 0; i < module_finished.Length; i++) {
            module_finished[i] = 1;
        }
    }

    /// <summary>
    /// This uses the same test as allFinished but can only turn closeGuide on, never off.
    /// </summary>
    public void checkGuide() {
        bool isAllFinish = true;
        for (int i = 0; i < module_finished.Length; i++) {
            if (module_finished[i] <= 0) {
                isAllFinish = false;
                break;
            }
        }
        if (isAllFinish) {
            closeGuide = true;
        }
    }

    public bool allFinished() {
        bool isAllFinish = true;
        for (int i = 0; i < module_finished.Length; i++) {
            if (module_finished[i] <= 0) {
                isAllFinish = false;
                break;
            }
        }
        return isAllFinish;
    }

    public bool isInGuideGame() {
        // Modules 0, 1, 5, 8, 11, 15 and 19 are the ones that count as in a guide game.
        if (curGuideModule == 0 
            || curGuideModule == 1
            || curGuideModule == 5
            || curGuideModule == 8
            || curGuideModule == 11 
            || curGuideModule == 15
            || curGuideModule == 19) {
                return true;
        }
        return false;
    }

    /// <summary>
    /// 指引换装装备记录
    /// </summary>
    public void resetEquip() {
        //换回装备
        HeroData mainHero = MonoInstancePool.getInstance<HeroManager>().getMainHero();
        // Each recorded item is switched back with SwitchItem(item, false). The fields are then
        // cleared, so a second call switches nothing but still saves and logs.
        if (item_WEAPON != null) {
            mainHero.equipmentList.SwitchItem(item_WEAPON, false);
        }
        if (item_BODY != null) {
            mainHero.equipmentList.SwitchItem(item_BODY, false);
        }
        if (item_LEG != null) {
            mainHero.equipmentList.SwitchItem(item_LEG, false);
        }
        if (item_HAND != null) {
            mainHero.equipmentList.SwitchItem(item_HAND, false);
        }
        if (item_BOOT != null) {
            mainHero.equipmentList.SwitchItem(item_BOOT, false);
        }
        if (item_JEWELRY != null) {
            mainHero.equipmentList.SwitchItem(item_JEWELRY, false);
        }

        item_WEAPON = null;
        item_BODY = null;
        item_LEG = null;
        item_HAND = null;
        item_BOOT = null;
        item_JEWELRY = null;

        MonoInstancePool.getInstance<HeroManager>().saveMainHero();
        // The hero and bag type 1 are saved, and the returnFirst step is logged.
        MonoInstancePool.getInstance<BagManager>().saveByType(1);
        MonoInstancePool.getInstance<GuideLocalData>().writeGodEquipBI((int)Enum_GodEquipStep.returnFirst);
    }

    public void setBeforeModuleFinish(int cur) {
        // Every module below cur is marked done, with one save per index. cur = 3 finishes 0, 1
        // and 2, and any cur above 13 also finishes 14 through setFinish(13).
        for (int i = 0; i < cur; i++) {
            MonoInstancePool.getInstance<GuideLocalData>().setFinish(i);
        }
    }

    public void writeGodEquipBI(int step) {
        string eventName = "tryGodEquip";

        SimpleJson.JsonObject jsonobj = new SimpleJson.JsonObject();
        // The event is sent as "tryGodEquip" with a JSON body holding only the step number.
        jsonobj.Add("step", step);
        AndroidScript.instance.LogEvent(eventName, jsonobj.ToString());
    }
}
