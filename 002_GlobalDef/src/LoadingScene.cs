/*
 * Loading screen that first frees memory and fills the resource pool, then loads
 * UserData.redirectSceneName asynchronously, holding activation back until the load reaches 0.9.
 * Start resets hero buffers when the target is the demo main scene, picks a background texture,
 * and starts LoadScene plus a tip that changes every 2.5 seconds. Update drives the bar as the
 * smaller of elapsed time over two seconds and load progress, so the bar never fills in under two
 * seconds. Once the scene activates, finishLoadScene is set and the loading object destroys
 * itself.
 */
using UnityEngine;
using System.Collections;
public class LoadingScene : MonoBehaviour
{
    const float updateTipTime = 2.5f;
    public UIProgressBar loadingbar;
    public UILabel Tips;
    public UITexture loadingTexture;

    private AsyncOperation asyncOperation;

    private float curLoadTime = 0;
    float minLoadTime = 2;
	float minProgress = 1;


    public Transform uiRoot;
    public UICamera cam;
    /// <summary>
    /// Static, so only the first loading screen since the program started shows the fixed tip;
    /// later screens pick random tips.
    /// </summary>
    static bool first = true;
    void Start()
    {
        // Loading into this scene removes every buffer from the main and general heroes and
        // recomputes their properties.
        if (MonoInstancePool.getInstance<UserData>().redirectSceneName == "DemoMainScene" )
        {
            LevelData.ResetLevelType();
            HeroData mh = HeroManager.instance.getMainHero();
            HeroData gh = HeroManager.instance.getGeneralHero();
            if (mh != null)
            {
                mh.RemoveAllBuffer(false);
                mh.refreshProperty();
                mh.refreshCurProperty();
            }
            if (gh != null)
            {
                gh.RemoveAllBuffer(false);
                gh.refreshProperty();
                gh.refreshCurProperty();
            }
            
        }
        MonoInstancePool.getInstance<UserData>().finishLoadScene = false;
        ObjectManager.enemyPlayer = null;
        ObjectManager.enemyGeneral = null;

        loadingbar.value = 0;
        // The very first load uses a fixed texture; clearing isFirstEnter makes later loads use
        // the weighted random pick.
        if (AndroidScript.instance.isFirstEnter)
        {
            AndroidScript.instance.isFirstEnter = false;
            Texture tex = Resources.Load("Png/Loading/LOADING_t4") as Texture;
            loadingTexture.mainTexture = tex;
        }
        else 
        {
            GetRandomLoadingTexture();
        }    
        
        InvokeRepeating("RefreshTips", 0, updateTipTime);
        StartCoroutine(LoadScene());
    }

    /// <summary>
    /// 随机获取加载背景图
    /// </summary>
    void GetRandomLoadingTexture() 
    {
        int rand = Random.Range(0,100);
        // The cumulative bounds are 10, 20, 30, 40, 50, 70, 90 and 101, checked against a rand of
        // 0 to 99. A rand of 55 first falls below 70 at i 5 and loads LOADING_t6; rand values 90
        // to 99 load LOADING_t8.
        int[] rangePercent = new int[8] { 10, 10, 10, 10, 10, 20, 20, 11 };
        int max = rangePercent.Length;
        int rangeNums = 0;
        for (int i = 0; i < max; i++)
        {
            rangeNums += rangePercent[i];
            if (rand < rangeNums)
            {
                string texStr = string.Format("Png/Loading/LOADING_t{0}", i + 1);
                if (TextDataManager.IsCurrentLanguageTW())
                {
                   texStr = string.Format("Png/Loading_TW/LOADING_t{0}", i + 1);//繁体版
                }
                Texture tex = Resources.Load(texStr) as Texture;
                loadingTexture.mainTexture = tex;
                break;
            }
        }
    }

    void Update()
    {
        if (loadingbar.value >= 1)
        {
            return;
        }
		    
        curLoadTime += Time.deltaTime;
        float rangeProgress = 1;
        if (asyncOperation != null)
        {
            // While allowSceneActivation is false, Unity stops progress at 0.9, so that value is
            // treated as complete.
            if (asyncOperation.progress >= 0.9f)
            {
                rangeProgress = 1;
            }
            else 
            {
                rangeProgress = asyncOperation.progress;
            }
			// minProgress keeps the bar from moving back. If loading starts after 1.2 seconds, it
			// is 0.6, and a load progress of 0.3 is raised to 0.6.
			if (rangeProgress < minProgress)
			{
				rangeProgress = minProgress;
			}
        }

        float curValue = Mathf.Min(curLoadTime / minLoadTime, rangeProgress);
        loadingbar.value = curValue;
        
    }

    void RefreshTips()
    {
        if (first)
        {
            first = false;
            Tips.text = TextDataManager.GetText("LOADING_TIP_8WORD");
        }
        else
        {
            int tipsCount = StaticTips.Instance().num();
            int index = (int)Random.Range(0, tipsCount);
            string tips = TextDataManager.GetLoadingTip(index);
            Tips.text = tips;
        }
    }

    void ClearGC()
    {
        Resources.UnloadUnusedAssets();
    }

    IEnumerator LoadScene()
    {
        //加载场景必须要清内存//还有必须要间隔一下         
        System.GC.Collect();
        // Unused assets and inactive UI draw calls are released before the pool is filled, so
        // memory held for the previous scene is freed before new loading starts.
        yield return Resources.UnloadUnusedAssets();

        UIDrawCall.ReleaseInactive();
        yield return new WaitForSeconds(0.1f);

        yield return StartCoroutine(LoadResToPool.Init());
        
		// Records how far the time-based bar has already got, so Update never shows less once real
		// progress takes over.
		minProgress = curLoadTime / minLoadTime;
        string name = MonoInstancePool.getInstance<UserData>().redirectSceneName;
        
        //顶掉Mainmenu覆盖的问题
        if (string.Compare(name, "Game") == 0)
        {
            asyncOperation = Application.LoadLevelAdditiveAsync(name);
        }
        else
        {
            asyncOperation = Application.LoadLevelAsync(name);
        }

        // Holding activation lets the finish text and a full bar render for one frame before the
        // scene switches.
        asyncOperation.allowSceneActivation = false;
        
        while (asyncOperation.progress < 0.9f)
        {
            yield return null;
        }
        
        Tips.text = TextDataManager.GetText("LOADING_TIP_FINISH");
        loadingbar.value = 1;
        yield return new WaitForEndOfFrame();
        asyncOperation.allowSceneActivation = true;

        if(cam)cam.enabled = false; 
        
        MonoInstancePool.getInstance<UserData>().finishLoadScene = true;
        FortressTaskManager.instance.TaskTimer();
        GameObject.Destroy(gameObject);
        GlobalData.bLoginEnterGame = false;
    }

    void deleteOldRes()
    {
        Destroy(gameObject);
    }

    void finish()
    {
        MonoInstancePool.getInstance<UserData>().finishLoadScene = true;
    }


}
