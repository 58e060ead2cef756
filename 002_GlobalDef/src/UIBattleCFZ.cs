using UnityEngine;

// Test panel referenced by UIBattleTest; it has no behaviour of its own.
public class UIBattleCFZ : MonoBehaviour
{
}
