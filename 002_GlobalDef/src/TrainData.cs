/*
 * Describes one training upgrade loaded from the StaticTrain table and computes its property bonus
 * and upgrade price for a given level.
 */
using UnityEngine;

public class TrainData : BaseItem{

    public string name;               //名称ID
    public string icon;          //图片
    public string describe; //描述ID
    public int propertyID;            //提高属性
    public float propertyValue;       //提高数值
    public float propertyValueAdd;    //每级增加 数值
    public int price; //升级价格
    public int priceAdd;//每级增加 价格
    public int max_lv;//最大等级

    public TrainData(int templateID)
    {
        parseData(templateID);
    }
    static TrainData data = null;
    /// <summary>
    /// Returns one shared object that is reloaded on every call, so a TrainData kept from an
    /// earlier call changes too. Template ids are zero-based and the table row is one higher: id 0
    /// reads row 1.
    /// </summary>
    public static TrainData GetData(int templateID)
    {
        if (data == null)
        {
            data = new TrainData(templateID + 1);
        }
        else
            data.parseData(templateID + 1);
        return data;
    }
    public void parseData(int idx)
    {
        name = TextDataManager.GetStrFromStaticData(StaticTrain.Instance(), idx, "name");
        icon = StaticTrain.Instance().getStr(idx, "icon");
        describe = TextDataManager.GetStrFromStaticData(StaticTrain.Instance(), idx, "description");
        propertyID = StaticTrain.Instance().getInt(idx, "attribute");
        propertyValue = StaticTrain.Instance().getFloat(idx, "value");
        propertyValueAdd = StaticTrain.Instance().getFloat(idx, "value_add");
        price = StaticTrain.Instance().getInt(idx, "init_price");
        priceAdd = StaticTrain.Instance().getInt(idx, "price_add");
        max_lv = StaticTrain.Instance().getInt(idx, "max_lv");
    }

    //根据等级获得属性值
    public float getPropertyValue(int level)
    {
        //等级小于等于0，属性就为0
        if(level <= 0)
        {
            return 0;
        }
        //真正加成属性值=属性+每级属性成长*（等级-1）
        else
        {
            // With propertyValue 5 and propertyValueAdd 2, level 3 gives 5 + 2 × 2 = 9, and level
            // 1 gives the base value.
            return propertyValue + propertyValueAdd * (level - 1);
        }

    }

    //根据等级获得 提价格
    public int getPrice(int level)
    {
        // Unlike the property value, this scales by the full level: price 100 and priceAdd 50 at
        // level 2 give 200, and level 0 gives the base price.
        return price + priceAdd * level;
    }
}
