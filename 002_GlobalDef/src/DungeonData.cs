/*
 * Holds one StaticDungeon table row plus the player's progress on it, meaning stars, unlock state
 * and three star-achievement flags. parseData fills every table field for a given id and resets
 * the progress fields, and IsPassed reads the star count. The drop limits come from numbered drop
 * columns, and up to three repeat-collection reward slots are each stored as a type, id and count.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 战斗地图信息，即选择地图checkpoint时在“大师之路”上的信息。
/// </summary>
public class DungeonData
{

    public int templateID { get; set; }

    // 类型。
    public int myType { get; set; }

    // 地图名。
    public string name { get; set; }

    // 下一创造地图路线。
    public int linkeddg { get; set; }

    public string pic { get; set; }

    public int max_exp { get; set; }

    public int max_food { get; set; }

    public int max_skillStone { get; set; }

    public int max_gold { get; set; }

    public int max_diamond { get; set; }

    public int max_equipment { get; set; }

    public int max_medicine { get; set; }

    public int max_meterial { get; set; }

    public int max_general { get; set; }

    public int tablefile1 { get; set; }

    public int difficulty_type { get; set; }

    public int belongto_id { get; set; }

    // 用于显示重复采集保底奖励。
    public int collect_reward_type1 { get; set; }

    public int collect_reward_id1 { get; set; }

    public int collect_reward_num1 { get; set; }

    public int collect_reward_type2 { get; set; }

    public int collect_reward_id2 { get; set; }

    public int collect_reward_num2 { get; set; }

    public int collect_reward_type3 { get; set; }

    public int collect_reward_id3 { get; set; }

    public int collect_reward_num3 { get; set; }

    /// <summary>
    /// Star count earned on this map; parseData sets it to 0, and any value above zero counts as
    /// passed.
    /// </summary>
    public ObscuredInt star { get; set; }

    public ObscuredBool unlock { get; set; }

    /// <summary>
    /// One flag per star achievement, filled by parseData.
    /// </summary>
    public List<ObscuredBool> starLst = new List<ObscuredBool>();

    /// <summary>
    /// Reads each field from the StaticDungeon row _id, with the name fetched through
    /// TextDataManager. The list is not cleared, so each call appends three more false entries,
    /// which means parseData should run once per object.
    /// </summary>
    public void parseData(int _id)
    {
        templateID = _id;
        StaticDungeon data = StaticDungeon.Instance();
        myType = data.getInt(_id, "type");
        name = TextDataManager.GetStrFromStaticData(data, _id, "name");
        linkeddg = data.getInt(_id, "linkeddg");
        pic = data.getStr(_id, "pic");
        max_exp = data.getInt(_id, "max_exp");
        max_food = data.getInt(_id, "max_food");
        // max_skillStone reads column "max_skill", and max_gold through max_general read max_drop1
        // to max_drop6 in order.
        max_skillStone = data.getInt(_id, "max_skill");
        max_gold = data.getInt(_id, "max_drop1");
        max_diamond = data.getInt(_id, "max_drop2");
        max_equipment = data.getInt(_id, "max_drop3");
        max_medicine = data.getInt(_id, "max_drop4");
        max_meterial = data.getInt(_id, "max_drop5");
        max_general = data.getInt(_id, "max_drop6");
        tablefile1 = data.getInt(_id, "tablefile1");
        difficulty_type = data.getInt(_id, "difficulty_type");
        belongto_id = data.getInt(_id, "belongto_id");
        collect_reward_type1 = data.getInt(_id, "collect_reward_type1");
        collect_reward_id1 = data.getInt(_id, "collect_reward_id1");
        collect_reward_num1 = data.getInt(_id, "collect_reward_num1");
        collect_reward_type2 = data.getInt(_id, "collect_reward_type2");
        collect_reward_id2 = data.getInt(_id, "collect_reward_id2");
        collect_reward_num2 = data.getInt(_id, "collect_reward_num2");
        collect_reward_type3 = data.getInt(_id, "collect_reward_type3");
        collect_reward_id3 = data.getInt(_id, "collect_reward_id3");
        collect_reward_num3 = data.getInt(_id, "collect_reward_num3");

        star = 0;
        unlock = false;
        // 1代表是否已经完成了3颗星成就  
        for (int i = 0; i < 3; ++i)
        {
            starLst.Add(false);
        }
    }

    /// <summary>
    /// A freshly parsed map has star 0, so it is not passed until at least one star is earned.
    /// </summary>
    public bool IsPassed()
    {
        return star > 0;
    }

}
