/*
 * On Start, builds six preview equipment items from fixed ids and shows their icons. tryGodEquip
 * swaps each item into the main hero's equipment, keeps what SwitchItem returns in GuideLocalData,
 * shows a tip, logs a step, and one second later loads dungeon 360005 and switches to the game
 * scene.
 */
using UnityEngine;

public class TryGodEquip : MonoBehaviour 
{
	public UISprite[] Icons;
	private EquipmentItem[] items;

	/// <summary>
	/// Slot ids in the same weapon, body, leg, hand, boot, jewelry order used by items, Icons and
	/// the GuideLocalData fields.
	/// </summary>
	private int E_WEAPON_ID  = 650105;
	private int E_BODY_ID    = 650106;
	private int E_LEG_ID     = 650107;
	private int E_HAND_ID    = 650108;
	private int E_BOOT_ID    = 650109;
	private int E_JEWELRY_ID = 650110;

	// Use this for initialization
	void Start () 
	{
		items = new EquipmentItem[6];
		items[0] = new EquipmentItem (new LocalEquipData(E_WEAPON_ID,0,0,0));	//weapon

		items[1] = new EquipmentItem (new LocalEquipData(E_BODY_ID,0,0,0));	//body

		items[2] = new EquipmentItem (new LocalEquipData(E_LEG_ID,0,0,0));	//leg

		items[3] = new EquipmentItem (new LocalEquipData(E_HAND_ID,0,0,0));	//hand

		items[4] = new EquipmentItem (new LocalEquipData(E_BOOT_ID,0,0,0));	//boot

		items[5] = new EquipmentItem (new LocalEquipData(E_JEWELRY_ID,0,0,0));	//jewelry

		// Icons is indexed alongside items, so it needs at least six elements; readData is called
		// before each icon name is read.
		for(int i=0;i<items.Length;i++)
		{
			items[i].readData();
			Icons[i].spriteName = items[i].icon;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void tryGodEquip()
	{
		HeroData HeroData = MonoInstancePool.getInstance<HeroManager>().getMainHero();

		// Each slot's SwitchItem return is stored in the matching GuideLocalData field.
		MonoInstancePool.getInstance<GuideLocalData>().item_WEAPON = HeroData.equipmentList.SwitchItem(items[0],true);
		MonoInstancePool.getInstance<GuideLocalData>().item_BODY = HeroData.equipmentList.SwitchItem(items[1],true);
		MonoInstancePool.getInstance<GuideLocalData>().item_LEG = HeroData.equipmentList.SwitchItem(items[2],true);
		MonoInstancePool.getInstance<GuideLocalData>().item_HAND = HeroData.equipmentList.SwitchItem(items[3],true);
		MonoInstancePool.getInstance<GuideLocalData>().item_BOOT = HeroData.equipmentList.SwitchItem(items[4],true);
		MonoInstancePool.getInstance<GuideLocalData>().item_JEWELRY = HeroData.equipmentList.SwitchItem(items[5],true);
		
		UITipManager.instance.ShowTip("Tip_EquipGod" , -1f);
		// EnterGame runs one second later through Invoke, after the tip is shown and the step is
		// logged.
		Invoke("EnterGame" , 1f);
		MonoInstancePool.getInstance<GuideLocalData>().writeGodEquipBI(0);
	}

	void EnterGame()
	{
		LevelData.SetData(360005, 1);
		SceneCtrl.ToGame();
	}
}
