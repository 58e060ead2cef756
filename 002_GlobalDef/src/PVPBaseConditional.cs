// Base of the PVP AI conditions: the hero it runs on and that hero's target.
using BehaviorDesigner.Runtime.Tasks;

public class PVPBaseConditional : Conditional
{
	protected Player character
	{
		get { return GetComponent<Player>(); }
	}

	protected Player target
	{
		get { return character != null ? character.target as Player : null; }
	}
}
