/*
 * Fills the reward panel for one VIP level from VipDataManager static data: three reward slots,
 * each with an icon, backgrounds, name, price text and star sprites, and then a list of privilege
 * text lines. All of this happens in refresh(level), which reads columns whose names are built
 * from a 1-based index.
 */
using UnityEngine;
using System.Collections.Generic;

public class VipInfo : MonoBehaviour {
    public UISprite levelName; 
    public VipItem[] items;
    public UILabel[] pros;

    public UIAtlas heroAtlas;
    public UIAtlas iconAtlas;
    public UIAtlas equipAtlas;

    private int curLevel;

    // Use this for initialization
    void Start () {
        
    }
	
	// Update is called once per frame
	void Update () {
    }

    void OnEnable()
    {
    }

    void OnDisable()
    {
    }

    public void refresh(int level)
    {
        curLevel = level;
        levelName.spriteName = GlobalFunc.GetVipNumSpriteName(curLevel);
        levelName.MakePixelPerfect();

        int reward1 = VipDataManager.staticData.getInt(curLevel, "reward1");
        int reward2 = VipDataManager.staticData.getInt(curLevel, "reward2");
        int reward3 = VipDataManager.staticData.getInt(curLevel, "reward3");
        for (int i = 0; i < 3; i++)
        {
            // Column names gain the slot number i + 1, so slot 0 reads type1, reward1, num1 and
            // reward1_txt1 through reward1_txt3.
            int type = VipDataManager.staticData.getInt(curLevel, "type" + (i + 1));
            int itemid = VipDataManager.staticData.getInt(curLevel, "reward" + (i + 1));
            int num = VipDataManager.staticData.getInt(curLevel, "num" + (i + 1));
            string txt1 = VipDataManager.staticData.getStr(curLevel, "reward" + (i + 1) + "_txt1");
            string name = VipDataManager.staticData.getStr(curLevel, "reward" + (i + 1) + "_txt2");
            string price = VipDataManager.staticData.getStr(curLevel, "reward" + (i + 1) + "_txt3");

            // Each item's icon must have children named IconBG and Sprite, and each item must have
            // a child named Grid; they are looked up by name on every refresh.
            UISprite itemBg = items[i].Icon.gameObject.transform.FindChild("IconBG").GetComponent<UISprite>();
            UISprite itemBg_1 = items[i].Icon.gameObject.transform.FindChild("Sprite").GetComponent<UISprite>();
            // Hero and hero-upgrade rewards use the hero atlas and their own background pair.
            // Equipment uses the equipment atlas and every other type uses the icon atlas, and
            // both of those use the common pair.
            if (type == (int)RewardData.TYPE.HERO || type == (int)RewardData.TYPE.HEROUPGRADE)
            {
                items[i].Icon.atlas = heroAtlas;
                itemBg.spriteName = "common_46";
                itemBg_1.spriteName = "common_20_3";
            }
            else 
            {
                if (type == (int)RewardData.TYPE.EQUIP)
                {
                    items[i].Icon.atlas = equipAtlas;
                }
                else
                {
                    items[i].Icon.atlas = iconAtlas;
                }
                itemBg.spriteName = "common_07";
                itemBg_1.spriteName = "common_10";
            }
            items[i].Icon.spriteName = GlobalFunc.GetIconByType(type, itemid);
            items[i].Name_1.text = name;
            items[i].Price.text = price;

            int len = txt1.Length;
            UIGrid grid = items[i].gameObject.transform.FindChild("Grid").GetComponent<UIGrid>();
            int starts = getItemStars(type, itemid);
            UISprite[] sprites = grid.transform.GetComponentsInChildren<UISprite>();
            if (sprites.Length > 0)
            {
                // Sprites under Grid are hidden from the front, leaving the last starts of them
                // visible, and the grid shifts left 5.5 units for each star beyond the first.
                // Example: 5 sprites and 3 stars hide indices 0 and 1 and move x by 11; 0 stars
                // hide every sprite and move x right by 5.5.
                for (int k = 0; k < sprites.Length - starts; k++)
                {
                    SafeGameObject.SetActiveSafe(sprites[k].gameObject, false);
                }
                float x = grid.transform.localPosition.x;
                float y = grid.transform.localPosition.y;
                grid.transform.localPosition = new Vector3(x - ((starts - 1) * 5.5f), y, 0);
            }
        }

        int a = 1;
        List<string> descs = new List<string>();
        // Privileges are read as privilege1, privilege2 and so on until a value of 0 or -1, and
        // the strings are shown as they are.
        string priId = VipDataManager.staticData.getStr(curLevel, "privilege" + a);
        while (priId != "0" && priId != "-1")
        {
            descs.Add(priId);
            a++;
            priId = VipDataManager.staticData.getStr(curLevel, "privilege" + a);
        }
        for (int i = 0; i < pros.Length; i++)
        {
            if (i < descs.Count && !string.IsNullOrEmpty(descs[i]) && string.Compare("0", descs[i]) != 0)
            {
                // Rows past the privilege count are hidden through the label's parent object.
                SafeGameObject.SetActiveSafe(pros[i].transform.parent.gameObject, true);
                pros[i].text = descs[i];
            }
            else
            {
                SafeGameObject.SetActiveSafe(pros[i].transform.parent.gameObject, false);
            }
        }
    }

    /// <summary>
    /// Returns the star count from the equipment or hero table's star column, parsed as an integer.
    /// Hero upgrades and all other types return 0, which hides every star sprite.
    /// </summary>
    private int getItemStars(int type, int itemId)
    {
        switch (type)
        {
            case (int)RewardData.TYPE.EQUIP:
                return int.Parse(StaticEquipment.Instance().getStr(itemId, "star"));
            case (int)RewardData.TYPE.HERO:
                return int.Parse(StaticHero.Instance().getStr(itemId, "star"));
            case (int)RewardData.TYPE.HEROUPGRADE:
                return 0;
            default:
                return 0;
        }
    }
}
