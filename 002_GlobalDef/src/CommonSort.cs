/*
 * Sort comparers that put the strongest first: heroes by descending star level, with ties going to
 * activated heroes, and equipment by descending combat power, each with a shared Default instance.
 */
using System.Collections;
using System.Collections.Generic;

//英雄自动排序对比器，优先级：星级 > 开启
class CustomComparer1 : IComparer<HeroData>
{
    public static CustomComparer1 Default = new CustomComparer1();
    public int Compare(HeroData p1, HeroData p2)
    {
        int compareActivate = Comparer.Default.Compare(p2.activate, p1.activate);//(false<true)
        // Swapped arguments give descending order: with p1 at 50 stars and p2 at 40, Compare(40,
        // 50) < 0, so p1 sorts first.
        int compareLevel = Comparer.Default.Compare(p2.starLevel, p1.starLevel);//(40<50)beacuse p1 first
        if (compareLevel != 0)
            return compareLevel;
        if (compareActivate != 0)
            return compareActivate;
        return 0;
    }
}
//装备自动排序对比器，优先级：战力
class CustomComparer2 : IComparer<EquipmentItem>
{
    public static CustomComparer2 Default = new CustomComparer2();
    public int Compare(EquipmentItem p1, EquipmentItem p2)
    {
        var v1 = p1.CalcEquipFighting();
        var v2 = p2.CalcEquipFighting();
        int compareFighting = Comparer.Default.Compare(v2, v1);//(4>3)beacuse p1 first
        return compareFighting;
    }
}
