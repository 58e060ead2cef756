// A starting setup of the arcade mode (arcade_init table); a struct, since Data_JiejiHeroManager fills the slots of a new array in place.
public struct ArcadeInfo
{
	public int hero_type;
	public int weapon_id;
	public int fashion_id;
	public int skill1_id;
	public int skill2_id;
	public int skill3_id;
	public int skill4_id;
}
