/*
 * Updates a `CommonSlot`'s icon and count from a `PotionItem`, and leaves the slot unchanged when
 * the item is null.
 */
using UnityEngine;

public class PotionSlot : CommonSlot{
    public void Refresh(PotionItem item)
    {
        if (item != null)
        {
            SetIcon(item.icon);
            SetNum(item.haveNum.ToString());
        }
    }
}
