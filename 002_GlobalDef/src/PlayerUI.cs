using UnityEngine;

// The main hero's model on the menu stage, dressed in the current fashion.
public class PlayerUI : MonoBehaviour
{
	public static PlayerUI Instance;

	public Hero myPlayer;
	[SerializeField]
	private GameObject platform;

	void Awake()
	{
		Instance = this;
	}

	void OnDestroy()
	{
		if (Instance == this)
			Instance = null;
	}

	void Start()
	{
		initRes();
	}

	// Swaps in the model of the hero's current look: the dressed fashion, else the hero's own.
	public void initRes()
	{
		HeroData hero = MonoInstancePool.getInstance<HeroManager>().getMainHero();
		if (hero == null)
			return;
		FashionData fashion = FashionManager.instance.GetCurDressedFashion();
		string resName = "g_" + (fashion != null ? fashion.resname : hero.resname);
		if (fashion == null && !PrefabManager.Instance().ContainsByCommon(resName))
			resName = hero.resname + "UI";

		if (myPlayer != null)
			PrefabManager.Instance().Despawn(myPlayer.transform);
		Transform model;
		if (PrefabManager.Instance().ContainsByCommon(resName))
			model = PrefabManager.Instance().Spawn(resName);
		else
			model = ((GameObject)Instantiate(Resources.Load("Prefab/Player/" + resName))).transform;
		model.parent = transform;
		model.localPosition = Vector3.zero;
		model.localRotation = Quaternion.identity;
		myPlayer = model.GetComponent<Hero>();
		if (myPlayer == null)
			myPlayer = model.gameObject.AddComponent<Hero>();
	}

	public void hidePlatform()
	{
		SafeGameObject.SetActiveSafe(platform, false);
	}
}
