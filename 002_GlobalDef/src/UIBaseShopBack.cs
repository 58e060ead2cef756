using UnityEngine;

/// <summary>
/// The backdrop of a shop tab.
/// </summary>
public class UIBaseShopBack : MonoBehaviour
{
}
