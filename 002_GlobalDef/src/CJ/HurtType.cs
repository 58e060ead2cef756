// Which property a hurt is counted on; best is the hit points (GlobalDef.ProType.PRO_HP).
namespace CJ
{
	public enum HurtType
	{
		best = 2,
	}
}
