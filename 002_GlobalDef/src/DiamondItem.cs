/*
 * Declares an item type that adds no members, so all behavior comes from BaseItem.
 */
using UnityEngine;

public class DiamondItem : BaseItem
{
}
