/*
 * Debug readout that, every frame, fetches the main hero from `MonoInstancePool` and writes
 * current/max pairs for eight property indices into `Labels[0]` to `Labels[7]`. The array
 * therefore needs at least eight entries. Indices 16 to 19 are multiplied by 100 and shown with
 * percent signs, so 0.25 displays as "25%".
 */
using UnityEngine;

public class GMHeroInfo : MonoBehaviour {
    public UILabel[] Labels;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        UpdateUI();
	}

    void UpdateUI()
    {
        HeroData hero = MonoInstancePool.getInstance<HeroManager>(true, null).getMainHero();
        Labels[0].text = hero.getCurPro(2).ToString() + "/" + hero.getMaxPro(2).ToString();
        Labels[1].text = hero.getCurPro(0).ToString() + "/" + hero.getMaxPro(0).ToString();
        Labels[2].text = (hero.getCurPro(16) * 100).ToString() + "%/" + (hero.getMaxPro(16) * 100).ToString() + "%";
        Labels[3].text = (hero.getCurPro(18) * 100).ToString() + "%/" + (hero.getMaxPro(18) * 100).ToString() + "%";
        Labels[4].text = hero.getCurPro(3).ToString() + "/" + hero.getMaxPro(3).ToString();
        Labels[5].text = hero.getCurPro(1).ToString() + "/" + hero.getMaxPro(1).ToString();
        Labels[6].text = (hero.getCurPro(19) * 100).ToString() + "%/" + (hero.getMaxPro(19) * 100).ToString() + "%";
        Labels[7].text = (hero.getCurPro(17) * 100).ToString() + "%/" + (hero.getMaxPro(17) * 100).ToString() + "%";


    }

}
