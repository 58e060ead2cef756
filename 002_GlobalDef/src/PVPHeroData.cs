/*
 * Holds a PVP hero's potion and lieutenant-card bonuses as received from the server and adds them
 * to the hero's effect properties. SetProperty must run first to fill both dictionaries; the
 * HeroData refresh overrides then apply them.
 */
using UnityEngine;
using System.Collections.Generic;
using VitServer;
//PVP对战 英雄 数据 //玩家数据
public class PVPHeroData : HeroData {
    public Dictionary<int, float> dictPotion = new Dictionary<int, float>();//与服务端同步过来的 英雄属性
    public Dictionary<int, float> dictLieutCard = new Dictionary<int, float>();//与服务端同步过来的 英雄属性
    public PVPHeroData() {
    }
    public void SetProperty(List<PVPProperty> listPotion , List<PVPProperty> listLieutCard) {
        dictPotion.Clear();
        foreach(PVPProperty potion in listPotion) {
            if(dictPotion.ContainsKey(potion.key)) {
                // Server values are scaled down by 10000 and duplicate keys are summed: entries of
                // 1500 and 500 for one key give 0.2.
                dictPotion[potion.key] += potion.value / 10000f;
            }
            else {
                dictPotion.Add(potion.key , potion.value / 10000f);
            }
        }
        dictLieutCard.Clear();
        foreach(PVPProperty potion in listLieutCard) {
            // The same scaling and summing as for potions; both dictionaries are cleared first, so
            // each call replaces the earlier values instead of adding to them.
            float value = potion.value / 10000f;
            if(dictLieutCard.ContainsKey(potion.key)) {
                dictLieutCard[potion.key] += value;
            }else {
                dictLieutCard.Add(potion.key , value);
            }
        }
    }
    //父类中的 刷新属性 函数也要继承这里
    public override void refreshLieutCar() {
        foreach(KeyValuePair<int , float> item in dictLieutCard) {
            // Only positive totals are applied; a key whose entries sum to zero or less is
            // skipped.
            if(item.Value > 0) {
                addEffectProNum(item.Key , item.Value);
            }
        }
    }

    public override void refreshPotion() {
        foreach(KeyValuePair<int , float> item in dictPotion) {
            if(item.Value > 0) {
                addEffectProNum(item.Key , item.Value);
            }
        }
    }   
}
