/*
 * Builds object pools and animation-clip holders for the scene being entered, using the pool
 * classes from PathologicalGames. Init runs as a coroutine. It compares UserData's previous and
 * redirect scene names, clears either only the scene pools or all pools, calls CreatePool, then
 * runs a sequence of loaders with a one-frame yield between most steps. Each loader pulls prefabs
 * or clips from Resources and registers them with the PrefabManager singleton, in either its scene
 * group or its common group. Before registering, most loaders ask PrefabManager whether that name
 * is already held in the same group, so a second run after a restart skips entries it already has.
 * The animation loaders instead recreate persistent GameObjects that carry one Animation component
 * each.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using PathologicalGames;

/// <summary>
/// Every member is static apart from the empty Unity callbacks Start and Update, so the loaders do
/// not depend on a component instance.
/// </summary>
public class LoadResToPool : MonoBehaviour
{
    private void Start()
    {
    }

    /// <summary>
    /// Returns an IEnumerator, so none of this runs until a MonoBehaviour starts it as a coroutine.
    /// Each "yield return null" resumes on the next frame, which spreads the loading across many
    /// frames. If the redirect scene is neither "Game" nor "DemoMainScene", only the teardown and
    /// CreatePool run and nothing is loaded.
    /// </summary>
    public static IEnumerator Init()
    {
        // The scene flags are read only after this 0.1 second wait, so UserData's scene names must
        // be set before the wait ends.
        yield return new WaitForSeconds(0.1f);
        // Example: previous "Game" and redirect "Game" sets isRestartGame. Previous
        // "DemoMainScene" and redirect "Game" sets only isToGame and isFromMenu, which selects the
        // full game load further down.
        bool isFromGame = UserData.instance.previousSceneName == "Game";
        bool isToGame = UserData.instance.redirectSceneName == "Game";
        bool isRestartGame = isToGame && isFromGame;

        bool isFromMenu = UserData.instance.previousSceneName == "DemoMainScene";
        bool isToMenu = UserData.instance.redirectSceneName == "DemoMainScene";
        bool isRestartMenu = isFromMenu && isToMenu;

        // Reloading the same scene calls only DestroyScenePool. Every other transition calls
        // DestroyAllPool. The common-group entries are therefore left in place on a restart, which
        // is why the restart branch below can skip sounds, skills, buffs and animations.
        if (isRestartGame || isRestartMenu)
        {
            PrefabManager.Instance().DestroyScenePool();
        }
        else
        {
            PrefabManager.Instance().DestroyAllPool();
        }

        yield return null;

        // CreatePool runs after the teardown and one frame later, so every loader below registers
        // into pools made for this load.
        PrefabManager.Instance().CreatePool();

        yield return null;

        // This restart path reloads a shorter list than a fresh entry into the game, and it loads
        // in a different order: config setup comes first, then the other effects, then the level
        // config, then the hit and attack pools.
        if (isRestartGame)
        {
            // All spawned instances are returned to their pools before anything is reloaded.
            PrefabManager.Instance().DespawnAll();
            yield return null;

            // In both game branches LoadLevelConfig.Init runs before LoadLevelConfig.LoadConfig,
            // with other loaders in between.
            LoadLevelConfig.Init();
            yield return null;

            LoadGameOtherFx();

            yield return null;
			
				    LoadLevelConfig.LoadConfig();

            yield return null;

            LoadGameAtkFx();

            yield return null;

            LoadGameHitFx();

            yield return null;

            LoadEffectUI();

            yield return null;

            LoadGameMonsterAtkFx();

            yield return null;

            LoadGameHero();
        }
        else
        {
            // Full game load when the game scene is entered from anywhere other than itself. It
            // also builds the animation holders, sound pools, skill effects, buff effects, monster
            // death assets and the cutscene.
            if (isToGame)
            {
                LoadLevelConfig.Init();
                yield return null;

                LoadGameOtherFx();

                yield return null;

                LoadGameAtkFx();

                yield return null;

                LoadGameHitFx();

                yield return null;
				
				LoadLevelConfig.LoadConfig();

                yield return null;

                LoadEffectUI();

                yield return null;

                // Each sound prefab is registered in the common group, so a later game restart
                // keeps it.
                LoadHeroSound();
                yield return null;
                LoadBossSound();
                yield return null;

                // The player animation holder is rebuilt before the general and monster holders.
                // Each holder is destroyed and recreated, not added to.
                LoadGameAllPlayerSAnimationPool();

                yield return null;

                LoadGameGeneralAnimationPool();

                yield return null;

                LoadGameMonsterAnimationPool();

                yield return null;

                LoadGameMonsterAtkFx();

                yield return null;

                LoadGameHero();

                yield return null;

                LoadAllHerosSkill();

                yield return null;

                LoadGameBuffFx();

                yield return null;

                LoadMonsterDead();

                yield return null;

                // LoadCutscene checks the redirect scene again and spawns an instance straight
                // away, so it runs last, after every pool it could need has been created.
                LoadCutscene();
                yield return null;
            }
            else
            {
                // Reloading the menu only reloads the main menu UI effects. A menu entered from
                // another scene also gets the skill showcase effects, the UI general animations,
                // the UI hero prefabs and the fashion prefabs.
                if (isRestartMenu)
                {
                    LoadMainMenuUIEffect();

                    yield return null;
                }
                else if (isToMenu)
                {
                    LoadMainMenuUIEffect();

                    yield return null;

                    LoadShowSkillFx();

                    yield return null;

                    LoadGeneralUIShowAnimationPool();

                    yield return null;

                    LoadUIShowHero();

                    yield return null;

                    LoadUIFashion();

                    yield return null;
                }
            }
        }
    }

    /// <summary>
    /// Runs the game-side loaders synchronously in a single frame, with no pool teardown, no
    /// CreatePool call and no scene checks, and adds LoadTestHero's two fixed prefabs.
    /// </summary>
    public static void TestInit()
    {
        LoadGameHero();

        LoadGameAtkFx();

        LoadGameHitFx();

        LoadGameOtherFx();

        LoadEffectUI();

        LoadTestHero();

        LoadGameAllPlayerSAnimationPool();

        LoadGameMonsterAtkFx();

        LoadMonsterDead();

        LoadAllHerosSkill();

        LoadGameGeneralAnimationPool();

        LoadGameMonsterAnimationPool();

        LoadGameBuffFx();
    }

    void Update()
    {

    }

    /// <summary>
    /// Registers every asset under Prefab/Effect/Atk as a scene pool. The cast to GameObject
    /// assumes everything in that folder is a prefab; any other asset type would give a null here.
    /// </summary>
    static void LoadGameAtkFx()
    {
        Object[] fxs = Resources.LoadAll("Prefab/Effect/Atk");
        foreach (Object fx in fxs)
        {
            // Skips names the scene group already holds, so running this again after a restart
            // creates no second pool for the same prefab.
            if (PrefabManager.Instance().ContainsByScene(fx.name)) continue;
            Transform fxT = (fx as GameObject).transform;
            PrefabPool objectPool = new PrefabPool(fxT);
            // One instance is preloaded, spread over 2 frames and started with no delay, so the
            // first spawn does not have to instantiate.
            objectPool.preloadAmount = 1;
            objectPool.preloadTime = true;
            objectPool.preloadFrames = 2;
            objectPool.preloadDelay = 0;
            // With culling on, the pool destroys despawned instances while its total is above 4.
            // It checks every 10 seconds and removes at most 2 per pass. Example: 8 idle instances
            // shrink to 6 on one pass and to 4 on the next.
            objectPool.cullDespawned = true;
            objectPool.cullAbove = 4;
            objectPool.cullDelay = 10;
            objectPool.cullMaxPerPass = 2;
            PrefabManager.Instance().CreatePrefabPoolForScene(objectPool);
        }
    }

    /// <summary>
    /// Same pattern as the attack effects for Prefab/Effect/Hit. These pools are capped, culled
    /// down to 2, and culled up to 5 per pass.
    /// </summary>
    static void LoadGameHitFx()
    {
        Object[] fxs = Resources.LoadAll("Prefab/Effect/Hit");
        foreach (Object fx in fxs)
        {
            if (PrefabManager.Instance().ContainsByScene(fx.name)) continue;
            Transform fxT = (fx as GameObject).transform;
            PrefabPool objectPool = new PrefabPool(fxT);
            objectPool.preloadAmount = 1;
            objectPool.preloadTime = true;
            objectPool.preloadFrames = 2;
            objectPool.preloadDelay = 0;
            // At most 16 instances per hit effect. With FIFO on, a spawn at the cap reuses the
            // oldest active instance instead of creating a 17th.
            objectPool.limitInstances = true;
            objectPool.limitAmount = 16;
            objectPool.limitFIFO = true;
            objectPool.cullDespawned = true;
            objectPool.cullAbove = 2;
            objectPool.cullDelay = 10;
            objectPool.cullMaxPerPass = 5;
            PrefabManager.Instance().CreatePrefabPoolForScene(objectPool);
        }
        // One extra prefab from the fujiang folder is preloaded with 5 instances instead of the
        // default 1, through the same name check LoadUIRes uses.
        LoadUIRes("Prefab/Effect/Skill/fujiang/", "an", 5);
    }

    /// <summary>
    /// Buff effects are checked and registered in the common group rather than the scene group, so
    /// a game restart, which clears only scene pools, keeps them.
    /// </summary>
    static void LoadGameBuffFx()
    {
        Object[] fxs = Resources.LoadAll("Prefab/Effect/Skill/buff");
        foreach (Object fx in fxs)
        {
            if (PrefabManager.Instance().ContainsByCommon(fx.name)) continue;
            Transform fxT = (fx as GameObject).transform;
            PrefabPool objectPool = new PrefabPool(fxT);
            objectPool.preloadAmount = 1;
            objectPool.preloadTime = true;
            objectPool.preloadFrames = 2;
            objectPool.preloadDelay = 0;
            objectPool.cullDespawned = true;
            objectPool.cullAbove = 1;
            objectPool.cullDelay = 10;
            objectPool.cullMaxPerPass = 5;
            PrefabManager.Instance().CreatePrefabPoolForCommon(objectPool);
        }
    }

    /// <summary>
    /// Public entry point that takes a boss name and registers every prefab in that boss's effect
    /// folder, plus one shared prefab, as scene pools.
    /// </summary>
    static public void LoadGameBossFx(string name)
    {
        // Two names are redirected so that they share another boss's effect folder. Any other name
        // is used as the folder name unchanged.
        if ("Boss_dianwei_2" == name)
        {
            name = "Boss_dianwei";
        }
        else if ("Boss_dongzhuo" == name)
        {
            name = "Boss_sunquan";
        }
        Object[] fxs = Resources.LoadAll("Prefab/Effect/Skill/BOSS/" + name);
        foreach (Object fx in fxs)
        {
            if (PrefabManager.Instance().ContainsByScene(fx.name)) continue;
            Transform fxT = (fx as GameObject).transform;
            PrefabPool objectPool = new PrefabPool(fxT);
            objectPool.preloadAmount = 1;
            objectPool.preloadTime = true;
            objectPool.preloadFrames = 2;
            objectPool.preloadDelay = 0;
            objectPool.cullDespawned = true;
            objectPool.cullAbove = 1;
            objectPool.cullDelay = 10;
            objectPool.cullMaxPerPass = 5;
            PrefabManager.Instance().CreatePrefabPoolForScene(objectPool);
        }
        // The shared prefab is handled after the folder loop. If it is missing, the error is
        // logged after the folder's pools already exist, and those pools stay registered.
        GameObject go = Resources.Load("Prefab/Effect/Skill/BOSS/" + "BOSS_xiewu") as GameObject;
        if (go == null)
        {
            Debug.LogError("hero is null name is BOSS_xiewu ");
            return;
        }
        if (!PrefabManager.Instance().ContainsByScene("BOSS_xiewu"))
        {
            Transform fxT = go.transform;
            PrefabPool objectPool = new PrefabPool(fxT);
            objectPool.preloadAmount = 1;
            objectPool.preloadTime = true;
            objectPool.preloadFrames = 2;
            objectPool.preloadDelay = 0;
            objectPool.cullDespawned = true;
            objectPool.cullAbove = 1;
            objectPool.cullDelay = 10;
            objectPool.cullMaxPerPass = 5;
            PrefabManager.Instance().CreatePrefabPoolForScene(objectPool);
        }
    }

    /// <summary>
    /// Same scene-pool pattern and cull settings as the other effects, for everything in the
    /// xiaoguai skill folder.
    /// </summary>
    static void LoadGameMonsterAtkFx()
    {
        Object[] fxs = Resources.LoadAll("Prefab/Effect/Skill/xiaoguai");
        foreach (Object fx in fxs)
        {
            if (PrefabManager.Instance().ContainsByScene(fx.name)) continue;
            Transform fxT = (fx as GameObject).transform;
            PrefabPool objectPool = new PrefabPool(fxT);
            objectPool.preloadAmount = 1;
            objectPool.preloadTime = true;
            objectPool.preloadFrames = 2;
            objectPool.preloadDelay = 0;
            objectPool.cullDespawned = true;
            objectPool.cullAbove = 1;
            objectPool.cullDelay = 10;
            objectPool.cullMaxPerPass = 5;
            PrefabManager.Instance().CreatePrefabPoolForScene(objectPool);
        }
    }

    /// <summary>
    /// Registers everything under Prefab/Effect/Other with one preloaded instance, culled down to
    /// 1.
    /// </summary>
    static void LoadGameOtherFx()
    {
        Object[] fxs = Resources.LoadAll("Prefab/Effect/Other");
        foreach (Object fx in fxs)
        {
            if (PrefabManager.Instance().ContainsByScene(fx.name)) continue;
            Transform fxT = (fx as GameObject).transform;
            PrefabPool objectPool = new PrefabPool(fxT);
            objectPool.preloadAmount = 1;
            objectPool.preloadTime = true;
            objectPool.preloadFrames = 2;
            objectPool.preloadDelay = 0;
            objectPool.cullDespawned = true;
            objectPool.cullAbove = 1;
            objectPool.cullDelay = 10;
            objectPool.cullMaxPerPass = 5;
            PrefabManager.Instance().CreatePrefabPoolForScene(objectPool);
        }
    }

    /// <summary>
    /// Collects up to three hero records: the main hero, the PVP enemy player and the arcade
    /// player. It loads all of their clips onto one shared Animation component. Null entries, such
    /// as no enemy outside PVP, are skipped.
    /// </summary>
    static void LoadGameAllPlayerSAnimationPool()
    {
        List<HeroData> heros = new List<HeroData>();
        heros.Add(MonoInstancePool.getInstance<HeroManager>().getMainHero());
        heros.Add(PVPManager.instance.enemyPlayer);
        heros.Add(ArcadeManager.instance.player);

        //Isolating different player's animations
        Object.Destroy(PrefabManager.Instance().playerAniObj);
        // The new holder is marked DontDestroyOnLoad so the clips survive later scene loads until
        // this method destroys the holder again.
        PrefabManager.Instance().playerAniObj = new GameObject();
        GameObject.DontDestroyOnLoad(PrefabManager.Instance().playerAniObj);
        
        // All three heroes add clips to this one component. Clips are keyed by name, so a name
        // that two heroes share is stored once.
        Animation ani = PrefabManager.Instance().playerAniObj.AddComponent<Animation>();
        for (int i = 0; i < heros.Count; i++)
        {
            if (heros[i] == null)
            {
                continue;
            }
            LoadGamePlayerAnimationPool(heros[i], ani);
        }
    }
    /// <summary>
    /// Builds a list of clip names from the hero's weapon type and equipped skills, then loads each
    /// one from Model/Player/AnimationPool/m_s and adds any clip that exists and is not already on
    /// the component.
    /// </summary>
    static void LoadGamePlayerAnimationPool(HeroData data, Animation ani)
    {
        int type = data.heroType;
        string resExt = string.Empty;
        // The hero type is cast to the weapon enum to choose a suffix. Example: E_KNIFE gives
        // "_blade" and E_MAGE gives "_staff".
        switch ((GlobalDef.EquipNeedRoleType)type)
        {
            case GlobalDef.EquipNeedRoleType.E_KNIFE:
                resExt = "_blade";
                break;
            case GlobalDef.EquipNeedRoleType.E_TWOKNIFE:
                resExt = "_dswords";
                break;
            case GlobalDef.EquipNeedRoleType.E_LONGKNIFE:
                resExt = "_axe";
                break;
            case GlobalDef.EquipNeedRoleType.E_LONGWEAPON:
                resExt = "_pike";
                break;
            case GlobalDef.EquipNeedRoleType.E_LONGDISTANCE:
                resExt = "_bow";
                break;
            case GlobalDef.EquipNeedRoleType.E_MAGE:
                resExt = "_staff";
                break;
            // An unmatched type is logged, and the names are still built with an empty suffix,
            // such as "walk" and "attack01".
            default:
                Debug.LogError("weaponType is error type = " + type);
                break;
        }

        List<string> resList = new List<string>();


        // With the "_bow" suffix, the two loops give attack01_bow through attack05_bow, then
        // t01_bow through t04_bow.
        for (int i = 0; i < 5; ++i)
        {
            resList.Add("attack0" + (i + 1) + resExt);
        }

        for (int i = 1; i < 5; ++i)
        {
            resList.Add("t0" + i + resExt);
        }

        resList.Add("walk" + resExt);
        resList.Add("idle" + resExt);
        resList.Add("run" + resExt);
        resList.Add("sprint" + resExt);//Attack and go
        resList.Add("behitdown");
        resList.Add("behitfly");
        resList.Add("blocked");
        resList.Add("change_in");//Change appearance
        resList.Add("change_out");//Go back changing
        resList.Add("dead");//attacked dead
        resList.Add("dodge");//Pull up the blue light (swaying)
        resList.Add("evade");//Pull up the blue light (forward jump)
        resList.Add("lose");//Appearance changing failed
        resList.Add("lose2_01");//Appearance changing failed
        resList.Add("lose2_02");//Appearance changing failed

        resList.Add("skill03");
        resList.Add("skill58");
        resList.Add("skill59");

        resList.Add("skill57_01");//Talent skills - attack

        resList.Add("skill52_01");//Touch of Purple Fire
        resList.Add("skill52_02");//Touch of Purple Fire

        resList.Add("grabstart");//Capture start

        resList.Add("grab10");
        resList.Add("grab10_finish");
        resList.Add("grab10_finish2");
        resList.Add("grab11");
        resList.Add("grab11_finish");
        resList.Add("grab11_finish2");
        resList.Add("grab12");
        resList.Add("grab12_finish");
        resList.Add("grab12_finish2");

        resList.Add("grab20");
        resList.Add("grab20_finish");
        resList.Add("grab20_finish2");
        resList.Add("grab21");
        resList.Add("grab21_finish");
        resList.Add("grab21_finish2");
        resList.Add("grab22");
        resList.Add("grab22_finish");
        resList.Add("grab22_finish2");

        resList.Add("grab30");
        resList.Add("grab30_finish");
        resList.Add("grab30_finish2");

        resList.Add("dash_attack");

        // Adds each skill's attack clip name and cast clip name from its editor config. Skills
        // with no config are logged and skipped. A name can be added more than once; the later
        // clip check filters repeats.
        SkillConfigs configsTotal = ObjectManager.skillConfigs;
        List<SkillItem> playerSkill = data.GetSkillManager().skills;
        for (int sontypeI = 0; sontypeI < playerSkill.Count; ++sontypeI)
        {
            if (playerSkill[sontypeI] == null)
            {
                continue;
            }
            int skillId = playerSkill[sontypeI].templateID;
            int configId = playerSkill[sontypeI].data.editor_config_id;
            Config skillConfig = configsTotal.GetConfigByID(configId);
            if (skillConfig == null)
            {
                Debuger.LogError("===SkillID = " + skillId);
                continue;
            }
            string atkAni = skillConfig.m_aniName;    // 攻击动画
            string castAni = skillConfig.m_castAniName; //释放动作动画
            // An empty name means the config has no such clip, so it is not added to the load
            // list.
            if (atkAni != string.Empty)
            {
                resList.Add(atkAni);
            }
            if (castAni != string.Empty)
            {
                resList.Add(castAni);
            }
        }

        // Names with no matching resource, or that are not clips, give null and are skipped. The
        // GetClip check stops a second hero from adding a clip name that is already present.
        for (int i = 0; i < resList.Count; ++i)
        {
            Object obj = Resources.Load("Model/Player/AnimationPool/m_s/" + resList[i]);
            AnimationClip tempClip = obj as AnimationClip;
            if (obj != null && ani.GetClip(obj.name) == null)
            {
                ani.AddClip(tempClip, obj.name);
            }
        }
    }

    /// <summary>
    /// Rebuilds the two general animation holders: one for records whose resname is "general", and
    /// one for all other generals.
    /// </summary>
    static void LoadGameGeneralAnimationPool()
    {
        // Both holders are destroyed before the arcade check. In arcade levels the method returns
        // without recreating them, so no general clips exist there.
        Object.Destroy(PrefabManager.Instance().gernalAniObj);
        Object.Destroy(PrefabManager.Instance().gernalOldAniObj);
        if (LevelData.levelType == GlobalDef.LevelType.Arcade)
        {
            return;
        }

        PrefabManager.Instance().gernalAniObj = new GameObject();
        GameObject.DontDestroyOnLoad(PrefabManager.Instance().gernalAniObj);
        PrefabManager.Instance().gernalOldAniObj = new GameObject();
        GameObject.DontDestroyOnLoad(PrefabManager.Instance().gernalOldAniObj);

        List<HeroData> heros = new List<HeroData>();
        heros.Add(MonoInstancePool.getInstance<HeroManager>().getGeneralHero());
        heros.Add(PVPManager.instance.enemyGeneral);
        Animation ani = PrefabManager.Instance().gernalOldAniObj.AddComponent<Animation>();
        Animation ani2 = PrefabManager.Instance().gernalAniObj.AddComponent<Animation>();
        for (int i = 0; i < heros.Count; i++)
        {
            if (heros[i] == null)
            {
                continue;
            }
            // The resource name alone picks the set: "general" uses the old_general clips, and any
            // other name uses the w clips on the second component.
            if (heros[i].resname == "general")
            {
                LoadGameOldGeneralAnimationPool(heros[i], ani);
            }
            else
            {
                LoadGameGeneralNewAnimationPool(heros[i], ani2);
            }
        }
    }
    /// <summary>
    /// Same process as the player loader, but with a shorter clip list and clips taken from
    /// Model/Player/AnimationPool/w. It returns early in arcade levels.
    /// </summary>
    static void LoadGameGeneralNewAnimationPool(HeroData data, Animation ani)
    {
        if (LevelData.levelType == GlobalDef.LevelType.Arcade)
        {
            return;
        }
        int type = data.heroType;
        string resExt = string.Empty;
        switch ((GlobalDef.EquipNeedRoleType)type)
        {
            case GlobalDef.EquipNeedRoleType.E_KNIFE:
                resExt = "_blade";
                break;
            case GlobalDef.EquipNeedRoleType.E_TWOKNIFE:
                resExt = "_dswords";
                break;
            case GlobalDef.EquipNeedRoleType.E_LONGKNIFE:
                resExt = "_axe";
                break;
            case GlobalDef.EquipNeedRoleType.E_LONGWEAPON:
                resExt = "_pike";
                break;
            case GlobalDef.EquipNeedRoleType.E_LONGDISTANCE:
                resExt = "_bow";
                break;
            case GlobalDef.EquipNeedRoleType.E_MAGE:
                resExt = "_staff";
                break;
            default:
                Debug.LogError("weaponType is error type = " + type);
                break;
        }

        List<string> resList = new List<string>();

        for (int i = 0; i < 5; ++i)
        {
            resList.Add("attack0" + (i + 1) + resExt);
        }

        for (int i = 1; i < 5; ++i)
        {
            resList.Add("t0" + i + resExt);
        }

        resList.Add("walk" + resExt);
        resList.Add("idle" + resExt);
        resList.Add("run" + resExt);
        resList.Add("behitdown");
        resList.Add("behitfly");
        resList.Add("blocked");
        resList.Add("change_in");//Change appearance
        resList.Add("change_out");//Go back changing
        resList.Add("dead");//attacked dead

        SkillConfigs configsTotal = ObjectManager.skillConfigs;
        List<SkillItem> playerSkill = data.GetSkillManager().skills;
        for (int sontypeI = 0; sontypeI < playerSkill.Count; ++sontypeI)
        {
            if (playerSkill[sontypeI] == null)
            {
                continue;
            }
            int skillId = playerSkill[sontypeI].templateID;
            int configId = playerSkill[sontypeI].data.editor_config_id;
            Config skillConfig = configsTotal.GetConfigByID(configId);
            if (skillConfig == null)
            {
                Debuger.LogError("===SkillID = " + skillId);
                continue;
            }
            string atkAni = skillConfig.m_aniName;    // 攻击动画
            string castAni = skillConfig.m_castAniName; //释放动作动画
            if (atkAni != string.Empty)
            {
                resList.Add(atkAni);
            }
            if (castAni != string.Empty)
            {
                resList.Add(castAni);
            }
        }

        for (int i = 0; i < resList.Count; ++i)
        {
            // The lookup uses the w folder, so a general's clips are kept apart from the player's
            // m_s clips, even where the names match.
            Object obj = Resources.Load("Model/Player/AnimationPool/w/" + resList[i]);
            AnimationClip tempClip = obj as AnimationClip;
            if (obj != null && ani.GetClip(obj.name) == null)
            {
                ani.AddClip(tempClip, obj.name);
            }
        }
    }
    /// <summary>
    /// Used for the menu. It replaces the general holder with one that has only walk, idle and run
    /// clips, for every template ID in GlobalData.UI_GOD_GENERAL_ID.
    /// </summary>
    static void LoadGeneralUIShowAnimationPool()
    {
        Object.Destroy(PrefabManager.Instance().gernalAniObj);
        PrefabManager.Instance().gernalAniObj = new GameObject();
        GameObject.DontDestroyOnLoad(PrefabManager.Instance().gernalAniObj);

        Animation ani = PrefabManager.Instance().gernalAniObj.AddComponent<Animation>();

        for (int i = 0; i < GlobalData.UI_GOD_GENERAL_ID.Length; i++)
        {
            loadAniByTemplateID(GlobalData.UI_GOD_GENERAL_ID[i], ani);
        }
    }
    /// <summary>
    /// Reads the hero type from static hero data by template ID rather than from a HeroData record,
    /// then uses the same suffix table as the in-game loaders.
    /// </summary>
    static void loadAniByTemplateID(int templateID, Animation ani)
    {
        int type = StaticHero.Instance().getInt(templateID, "hero_type");
        string resExt = string.Empty;
        switch ((GlobalDef.EquipNeedRoleType)type)
        {
            case GlobalDef.EquipNeedRoleType.E_KNIFE:
                resExt = "_blade";
                break;
            case GlobalDef.EquipNeedRoleType.E_TWOKNIFE:
                resExt = "_dswords";
                break;
            case GlobalDef.EquipNeedRoleType.E_LONGKNIFE:
                resExt = "_axe";
                break;
            case GlobalDef.EquipNeedRoleType.E_LONGWEAPON:
                resExt = "_pike";
                break;
            case GlobalDef.EquipNeedRoleType.E_LONGDISTANCE:
                resExt = "_bow";
                break;
            case GlobalDef.EquipNeedRoleType.E_MAGE:
                resExt = "_staff";
                break;
            default:
                Debug.LogError("weaponType is error type = " + type);
                break;
        }

        List<string> resList = new List<string>();

        resList.Add("walk" + resExt);
        resList.Add("idle" + resExt);
        resList.Add("run" + resExt);

        for (int i = 0; i < resList.Count; ++i)
        {
            Object obj = Resources.Load("Model/Player/AnimationPool/w/" + resList[i]);
            AnimationClip tempClip = obj as AnimationClip;
            // Unlike the in-game loaders, this adds each clip without first checking for a clip of
            // the same name on the component.
            if (obj != null)
                ani.AddClip(tempClip, obj.name);
        }
    }

    /// <summary>
    /// Builds the old-style general clip names from a separate suffix table and loads them from
    /// Model/Player/AnimationPool/old_general.
    /// </summary>
    static void LoadGameOldGeneralAnimationPool(HeroData data, Animation ani)
    {
        if (LevelData.levelType == GlobalDef.LevelType.Arcade)
        {
            return;
        }
        int type = data.heroType;
        string resExt = string.Empty;
        switch ((GlobalDef.EquipNeedRoleType)type)
        {
            // There is no E_KNIFE case in this table. That type falls to the default, which logs
            // an error and builds names with no suffix, such as "attack1" and "idle".
            case GlobalDef.EquipNeedRoleType.E_TWOKNIFE:
                resExt = "_duel";
                break;
            case GlobalDef.EquipNeedRoleType.E_LONGKNIFE:
                resExt = "_halberd";
                break;
            case GlobalDef.EquipNeedRoleType.E_LONGWEAPON:
                resExt = "_staff";
                break;
            case GlobalDef.EquipNeedRoleType.E_LONGDISTANCE:
                resExt = "_bow";
                break;
            case GlobalDef.EquipNeedRoleType.E_MAGE:
                resExt = "_magic";
                break;
            default:
                Debug.LogError("weaponType is error type = " + type);
                break;
        }

        List<string> resList = new List<string>();

        // The naming differs from the newer sets. With "_duel" this gives attack1_duel through
        // attack5_duel, then 1t_duel through 4t_duel.
        for (int i = 0; i < 5; ++i)
        {
            resList.Add("attack" + (i + 1) + resExt);
        }

        for (int i = 1; i < 5; ++i)
        {
            resList.Add(i + "t" + resExt);
        }

        resList.Add("idle" + resExt);
        resList.Add("land" + resExt);
        resList.Add("run" + resExt);
        resList.Add("walk" + resExt);

        for (int i = 0; i < resList.Count; ++i)
        {
            Object obj = Resources.Load("Model/Player/AnimationPool/old_general/" + resList[i]);
            AnimationClip tempClip = obj as AnimationClip;
            if (obj != null && ani.GetClip(obj.name) == null)
            {
                ani.AddClip(tempClip, obj.name);
            }
        }
    }

    /// <summary>
    /// Rebuilds the monster holder with three families of reaction clips, indexed 0 to 6 each.
    /// </summary>
    static void LoadGameMonsterAnimationPool()
    {
        Object.Destroy(PrefabManager.Instance().monsterAniObj);
        PrefabManager.Instance().monsterAniObj = new GameObject();
        GameObject.DontDestroyOnLoad(PrefabManager.Instance().monsterAniObj);

        Animation ani = PrefabManager.Instance().monsterAniObj.AddComponent<Animation>();
        // Indexes without a resource are skipped, so a family can have fewer than 7 clips.
        for (int i = 0; i < 7; ++i)
        {
            Object obj = Resources.Load("Model/Monster/AnimationPool/begrabed" + i);
            AnimationClip tempClip = obj as AnimationClip;
            if (obj != null)
            {
                ani.AddClip(tempClip, obj.name);
            }
        }

        for (int i = 0; i < 7; ++i)
        {
            Object obj = Resources.Load("Model/Monster/AnimationPool/bethrust" + i);
            AnimationClip tempClip = obj as AnimationClip;
            if (obj != null)
            {
                ani.AddClip(tempClip, obj.name);
            }
        }

        for (int i = 0; i < 7; ++i)
        {
            Object obj = Resources.Load("Model/Monster/AnimationPool/bekicked" + i);
            AnimationClip tempClip = obj as AnimationClip;
            if (obj != null)
            {
                ani.AddClip(tempClip, obj.name);
            }
        }
    }

    /// <summary>
    /// In arcade levels only the arcade player is pooled. Otherwise the pools cover every fight
    /// hero, the PVP enemy general and the PVP enemy player. After either branch, one fixed avatar
    /// prefab is registered in the common group.
    /// </summary>
    static void LoadGameHero()
    {
        if(LevelData.levelType == GlobalDef.LevelType.Arcade)
        {
            LoadArcadeGameHero();
        }
        else
        {
            List<HeroData> fightHero = MonoInstancePool.getInstance<HeroManager>().GetFightHeros();
            for (int i = 0; i < fightHero.Count; ++i)
            {
                if(fightHero[i] == null)
                {
                    continue;
                }
                LoadGameHero(fightHero[i]);
            }

            // The enemy general is passed in even when it is null. LoadGameHero returns at once on
            // null.
            HeroData general = PVPManager.instance.enemyGeneral;
            LoadGameHero(general);

            LoadGameOtherHero();
        
        }

        // This prefab is registered with no name check and no null check.
        GameObject goc = Resources.Load("Prefab/Player/" + "w_zhaoyuner_avatar") as GameObject;
        Transform tfc = goc.transform;
        PrefabPool objectPoolC = new PrefabPool(tfc);
        objectPoolC.preloadAmount = 1;
        objectPoolC.preloadTime = true;
        objectPoolC.preloadFrames = 2;
        objectPoolC.preloadDelay = 0;
        objectPoolC.cullDespawned = true;
        objectPoolC.cullAbove = 4;
        objectPoolC.cullDelay = 10;
        objectPoolC.cullMaxPerPass = 2;
        PrefabManager.Instance().CreatePrefabPoolForCommon(objectPoolC);


    }

    /// <summary>
    /// Registers a fixed list of UI display prefabs from Prefab/Player in the common group. Each is
    /// loaded and cast without a null check.
    /// </summary>
    static void LoadUIShowHero()
    {
        List<string> heros = new List<string>();
        heros.Add("general");
        heros.Add("w_diaochanUI");
        heros.Add("w_sunshangxiangUI");
        heros.Add("w_simayiUI");
        heros.Add("w_zhaoyunerUI");
        heros.Add("m_caorenUI");
        for (int i = 0; i < heros.Count; i++)
        {
            GameObject go = Resources.Load("Prefab/Player/" + heros[i]) as GameObject;
            Transform tf = go.transform;
            PrefabPool objectPool = new PrefabPool(tf);
            objectPool.preloadAmount = 1;
            objectPool.preloadTime = true;
            objectPool.preloadFrames = 2;
            objectPool.preloadDelay = 0;
            objectPool.cullDespawned = true;
            objectPool.cullAbove = 4;
            objectPool.cullDelay = 10;
            objectPool.cullMaxPerPass = 2;
            PrefabManager.Instance().CreatePrefabPoolForCommon(objectPool);
        }

    }

    /// <summary>
    /// Registers the five xiahoudun_ variants through the overload below, which adds the g_ prefix
    /// to each name.
    /// </summary>
    static void LoadUIFashion()
    {
        LoadUIFashion("xiahoudun_1");
        LoadUIFashion("xiahoudun_2");
        LoadUIFashion("xiahoudun_3");
        LoadUIFashion("xiahoudun_4");
        LoadUIFashion("xiahoudun_5");
    }

    /// <summary>
    /// A missing prefab is skipped silently, so an absent variant does not stop the other variants.
    /// </summary>
    static void LoadUIFashion(string fashionName)
    {
        GameObject go = Resources.Load("Prefab/Player/g_" + fashionName) as GameObject;
        if (go != null)
        {
            Transform tf = go.transform;
            PrefabPool objectPool = new PrefabPool(tf);
            objectPool.preloadAmount = 1;
            objectPool.preloadTime = true;
            objectPool.preloadFrames = 2;
            objectPool.preloadDelay = 0;
            objectPool.cullDespawned = true;
            objectPool.cullAbove = 4;
            objectPool.cullDelay = 10;
            objectPool.cullMaxPerPass = 2;
            PrefabManager.Instance().CreatePrefabPoolForCommon(objectPool);
        }
    }

    /// <summary>
    /// Used only by TestInit. It registers two fixed player prefabs in the common group with the
    /// same cull settings as the UI heroes.
    /// </summary>
    static void LoadTestHero()
    {
        GameObject go = Resources.Load("Prefab/Player/" + "xiahoudun_1") as GameObject;
        Transform tf = go.transform;
        PrefabPool objectPool = new PrefabPool(tf);
        objectPool.preloadAmount = 1;
        objectPool.preloadTime = true;
        objectPool.preloadFrames = 2;
        objectPool.preloadDelay = 0;
        objectPool.cullDespawned = true;
        objectPool.cullAbove = 4;
        objectPool.cullDelay = 10;
        objectPool.cullMaxPerPass = 2;
        PrefabManager.Instance().CreatePrefabPoolForCommon(objectPool);


        GameObject goa = Resources.Load("Prefab/Player/" + "general") as GameObject;
        Transform tfa = goa.transform;
        PrefabPool objectPoolA = new PrefabPool(tfa);
        objectPoolA.preloadAmount = 1;
        objectPoolA.preloadTime = true;
        objectPoolA.preloadFrames = 2;
        objectPoolA.preloadDelay = 0;
        objectPoolA.cullDespawned = true;
        objectPoolA.cullAbove = 4;
        objectPoolA.cullDelay = 10;
        objectPoolA.cullMaxPerPass = 2;
        PrefabManager.Instance().CreatePrefabPoolForCommon(objectPoolA);
    }

    /// <summary>
    /// Registers one hero prefab as a scene pool. It returns early for a null record, a name
    /// already in the scene group, or a prefab that cannot be loaded; the last case is logged.
    /// </summary>
    public static void LoadGameHero(HeroData data)
    {
        if (data == null)
        {
            return;
        }
        string heroName = data.resname;

        FashionData fashionData = FashionManager.instance.GetCurDressedFashion();
        // Only the resource name "xiahoudun_1" is swapped for the currently dressed fashion's
        // resource name, and only when a fashion is dressed. Every other hero keeps its own name.
        if (heroName == "xiahoudun_1" && fashionData != null && !string.IsNullOrEmpty(data.resname))
        {
            heroName = fashionData.resname;
        }
        // The check uses the name after the swap, so two heroes that resolve to the same prefab
        // share one pool.
        if (PrefabManager.Instance().ContainsByScene(heroName))
        {
            return;
        }
        GameObject go = Resources.Load("Prefab/Player/" + heroName) as GameObject;
        if (go == null)
        {
            Debug.LogError("hero is null name is " + data.name + "  id " + data.templateID);
            return;
        }
        Transform tf = go.transform;
        // Hero pools keep one preloaded instance, are culled down to 1, and are checked every 20
        // seconds rather than every 10.
        PrefabPool objectPool = new PrefabPool(tf);
        objectPool.preloadAmount = 1;
        objectPool.limitAmount = 1;
        objectPool.preloadTime = true;
        objectPool.preloadFrames = 2;
        objectPool.preloadDelay = 0;
        objectPool.cullDespawned = true;
        objectPool.cullAbove = 1;
        objectPool.cullDelay = 20;
        objectPool.cullMaxPerPass = 5;
        PrefabManager.Instance().CreatePrefabPoolForScene(objectPool);
    }

    /// <summary>
    /// Arcade counterpart of LoadGameHero. It uses ArcadeManager's player directly, has no fashion
    /// swap, and uses the same pool settings.
    /// </summary>
    public static void LoadArcadeGameHero()
    {
        HeroDataArcade data = ArcadeManager.instance.player;
        if (data == null)
        {
            return;
        }
        string path = data.resname;
        if (PrefabManager.Instance().ContainsByScene(path))
        {
            return;
        }
        GameObject go = Resources.Load("Prefab/Player/" + path) as GameObject;
        if (go == null)
        {
            Debug.LogError("hero is null name is " + data.resname + "  id " + data.templateID);
            return;
        }
        Transform tf = go.transform;
        PrefabPool objectPool = new PrefabPool(tf);
        objectPool.preloadAmount = 1;
        objectPool.limitAmount = 1;
        objectPool.preloadTime = true;
        objectPool.preloadFrames = 2;
        objectPool.preloadDelay = 0;
        objectPool.cullDespawned = true;
        objectPool.cullAbove = 1;
        objectPool.cullDelay = 20;
        objectPool.cullMaxPerPass = 5;
        PrefabManager.Instance().CreatePrefabPoolForScene(objectPool);
    }

    /// <summary>
    /// Same as LoadGameHero for the PVP enemy player, but the fashion comes from
    /// GetOtherDressedFashion, so the enemy's dressed fashion replaces "xiahoudun_1" rather than
    /// the local player's.
    /// </summary>
    public static void LoadGameOtherHero()
    {
        HeroData otherHero = PVPManager.instance.enemyPlayer;
        if (otherHero == null)
        {
            return;
        }
        string heroName = otherHero.resname;
        // The other player's dressed fashion is used here, not the local one.
        FashionData fashionData = FashionManager.instance.GetOtherDressedFashion();
        if (heroName == "xiahoudun_1" && fashionData != null && !string.IsNullOrEmpty(heroName))
        {
            heroName = fashionData.resname;
        }
        if (PrefabManager.Instance().ContainsByScene(heroName))
        {
            return;
        }
        GameObject go = Resources.Load("Prefab/Player/" + heroName) as GameObject;
        if (go == null)
        {
            Debug.LogError("hero is null name is " + heroName);
            return;
        }
        Transform tf = go.transform;
        PrefabPool objectPool = new PrefabPool(tf);
        objectPool.preloadAmount = 1;
        objectPool.limitAmount = 1;
        objectPool.preloadTime = true;
        objectPool.preloadFrames = 2;
        objectPool.preloadDelay = 0;
        objectPool.cullDespawned = true;
        objectPool.cullAbove = 1;
        objectPool.cullDelay = 20;
        objectPool.cullMaxPerPass = 5;
        PrefabManager.Instance().CreatePrefabPoolForScene(objectPool);
    }

    /// <summary>
    /// Chooses whose skill effects to load. Arcade uses only the arcade player. Otherwise it uses
    /// the main hero with their general, and adds the enemy pair in PVP mode.
    /// </summary>
    public static void LoadAllHerosSkill()
    {
        if (LevelData.levelType == GlobalDef.LevelType.Arcade)
        {
            LoadArcadeHerosSkill();
        }
        else
        {
            HeroData playerHero = MonoInstancePool.getInstance<HeroManager>().getMainHero();
            HeroData generalHero = MonoInstancePool.getInstance<HeroManager>().getGeneralHero();
            LoadGameHeroSkill(playerHero, generalHero);

            // In PVP the enemy pair goes through the same loader, so effects that both sides share
            // are registered only once.
            if (LevelData.IsPVPMode)
            {
                HeroData otherHero = PVPManager.instance.enemyPlayer;
                HeroData otherGeneral = PVPManager.instance.enemyGeneral;
                LoadGameHeroSkill(otherHero, otherGeneral);
            }
        }
    }

    public static void LoadArcadeHerosSkill()
    {
        HeroDataArcade arcadeHero = ArcadeManager.instance.player;
        LoadGameHeroSkill(arcadeHero);
    }

    /// <summary>
    /// Collects the effect names from every skill of the hero and the optional general, then
    /// registers the hero's effects from the hero folder and the general's from the fujiang folder.
    /// </summary>
    public static void LoadGameHeroSkill(HeroData heroData, HeroData generalData = null)
    {
        if (heroData == null)
        {
            Debug.LogError("hero data is NULL!");
            return;
        }
        // In arcade levels any general passed in is ignored, so only the hero's skills are used.
        if (LevelData.levelType == GlobalDef.LevelType.Arcade)
        {
            generalData = null;
        }

        List<SkillItem> heroSkills = heroData.GetSkillManager().skills;
        List<SkillItem> generalSkills = null;
        if (generalData != null)
        {
            generalSkills = generalData.GetSkillManager().skills;
        }

        List<string> heroSkillFXUIIDs = new List<string>();
        List<string> generalSkillFXUIIDs = new List<string>();

        SkillConfigs configsTotal = ObjectManager.skillConfigs;
        Config skillConfig = null;
        List<SkillItem> skills = null;
        List<string> loadListGoUIIDs = null;

        // Pass 0 fills the hero list and pass 1 fills the general list. A null skill list, such as
        // no general, skips its pass.
        for (int i = 0; i < 2; i++)
        {
            if (i == 0)
            {
                skills = heroSkills;
                loadListGoUIIDs = heroSkillFXUIIDs;
            }
            else
            {
                skills = generalSkills;
                loadListGoUIIDs = generalSkillFXUIIDs;
            }
            if (skills == null) continue;

            for (int sontypeI = 0; sontypeI < skills.Count; ++sontypeI)
            {
                if (skills[sontypeI] == null)
                {
                    continue;
                }
                skillConfig = configsTotal.GetConfigByID(skills[sontypeI].data.editor_config_id);
                if (skillConfig == null)
                {
                    Debug.Log("Could not find skill config  configID = " + skills[sontypeI].data.editor_config_id);
                    continue;
                }

                for (int fxI = 0; fxI < skillConfig.m_fx.Count; fxI++)
                {
                    string ui = skillConfig.m_fx[fxI].name;
                    if (ui == string.Empty)
                    {
                        continue;
                    }

                    // Keeps the text before the first dot, then the last path segment. Example:
                    // "a/b/fx_1.prefab" becomes "a/b/fx_1" and then "fx_1". A name with no '.' or
                    // '/' is used whole.
                    string temp1 = ui.Split('.')[0];
                    string[] temp = temp1.Split('/');
                    int count = temp.Length;
                    loadListGoUIIDs.Add(temp[count - 1]);
                }
            }
        }

        // The lists can hold repeated names. LoadOneHeroSkillFx creates a pool only the first time
        // a name appears.
        string parentPath = string.Empty;
        for (int i = 0; i < 2; i++)
        {
            if (i == 0)
            {
                loadListGoUIIDs = heroSkillFXUIIDs;
                parentPath = "Prefab/Effect/Skill/hero/";
            }
            else
            {
                loadListGoUIIDs = generalSkillFXUIIDs;
                parentPath = "Prefab/Effect/Skill/fujiang/";
            }

            for (int j = 0; j < loadListGoUIIDs.Count; ++j)
            {
                LoadOneHeroSkillFx(parentPath + loadListGoUIIDs[j]);
            }
        }
    }

    /// <summary>
    /// Returns true only when a new common pool was created. It returns false both when the prefab
    /// is missing, which is logged, and when the prefab's name is already held.
    /// </summary>
    public static bool LoadOneHeroSkillFx(string _path)
    {
        GameObject hobj = Resources.Load(_path) as GameObject;
        if (hobj == null)
        {
            Debug.LogError("Could not load prefab :" + _path);
            return false;
        }

        Transform tf = (hobj as GameObject).transform;
        // The check uses the loaded prefab's name rather than the path, so the same name in the
        // hero and fujiang folders yields only one pool.
        if (PrefabManager.Instance().ContainsByCommon(tf.name))
        {
            return false;
        }

        LoadOneHeroSkillFx(tf);
        return true;
    }

    /// <summary>
    /// Skill effect pools are culled down to 2, checked every 50 seconds and removed one at a time.
    /// This keeps them longer than the scene effects.
    /// </summary>
    public static void LoadOneHeroSkillFx(Transform fx)
    {
        PrefabPool objectPool = new PrefabPool(fx);
        objectPool.preloadAmount = 1;
        objectPool.preloadTime = true;
        objectPool.preloadFrames = 2;
        objectPool.preloadDelay = 0;
        objectPool.cullDespawned = true;
        objectPool.cullAbove = 2;
        objectPool.cullDelay = 50;
        objectPool.cullMaxPerPass = 1;
        PrefabManager.Instance().CreatePrefabPoolForCommon(objectPool);
    }

    /// <summary>
    /// Monster death loading is handed entirely to SplitBloodManager.
    /// </summary>
    public static void LoadMonsterDead()
    {
        SplitBloodManager.instance.LoadMonsterDead();
    }

    /// <summary>
    /// Loads a skill camera animation prefab by skill ID and returns its transform without pooling
    /// it. Example: ID 7 looks up Prefab/SkillCamAnim/SkillCamAnim_7.
    /// </summary>
    public static Transform GetSkillCamAnimPrefab(int skillId)
    {
        Object go = Resources.Load("Prefab/SkillCamAnim/SkillCamAnim_" + skillId);
        // UnityEngine.Object converts to false when null, so a missing resource returns null. A
        // loaded asset that is not a GameObject would give null from the cast.
        if (go)
        {
            return (go as GameObject).transform;
        }
        return null;
    }

    /// <summary>
    /// Registers two UI effects through the single-name loader, which uses the scene group with a
    /// name check.
    /// </summary>
    public static void LoadEffectUI()
    {
        LoadMainMenuUIEffect("ef_UI_choukamagiclizi");
        LoadMainMenuUIEffect("ef_UI_choukamagiclizi2");
    }

    /// <summary>
    /// Registers every GameObject under Prefab/Pet as a common pool, with the same cull settings as
    /// the buff effects.
    /// </summary>
    public static void LoadPet()
    {
        Object[] fxs = Resources.LoadAll("Prefab/Pet");
        foreach (Object fx in fxs)
        {
            if (PrefabManager.Instance().ContainsByCommon(fx.name)) continue;
            GameObject temp = fx as GameObject;
            // Assets in the folder that are not GameObjects are skipped rather than cast.
            if (temp != null)
            {
                Transform fxT = temp.transform;
                PrefabPool objectPool = new PrefabPool(fxT);
                objectPool.preloadAmount = 1;
                objectPool.preloadTime = true;
                objectPool.preloadFrames = 2;
                objectPool.preloadDelay = 0;
                objectPool.cullDespawned = true;
                objectPool.cullAbove = 1;
                objectPool.cullDelay = 10;
                objectPool.cullMaxPerPass = 5;
                PrefabManager.Instance().CreatePrefabPoolForCommon(objectPool);
            }
            
        }
    }

    /// <summary>
    /// Registers ten named prefabs from Prefab/Effect/UI, four buff prefabs and one fujiang prefab,
    /// all through LoadUIRes. They therefore land in the scene group even though LoadGameBuffFx
    /// registers the buff folder in the common group.
    /// </summary>
    public static void LoadMainMenuUIEffect()
    {

        LoadMainMenuUIEffect("ef_UI_wangsheng_chixulilzweirao");
        LoadMainMenuUIEffect("ef_UI_general_lottery");
        LoadMainMenuUIEffect("ef_UI_choukamagiclizi");
        LoadMainMenuUIEffect("ef_UI_zhuangbeishengji01_1");
        LoadMainMenuUIEffect("ef_UI_fujiangtunshi01");
        LoadMainMenuUIEffect("ef_UI_fujiangtunshi02");
        LoadMainMenuUIEffect("ef_UI_gongxihuode_2");
        LoadMainMenuUIEffect("prb_ef_UI_zhuangbeishengji03");
        LoadMainMenuUIEffect("ef_UI_jinengzhuangpei02");
        LoadMainMenuUIEffect("ef_UI_jinengzhuangpei03");
        LoadUIRes("Prefab/Effect/Skill/buff/", "buff_lei");
        LoadUIRes("Prefab/Effect/Skill/buff/", "buff_bing");
        LoadUIRes("Prefab/Effect/Skill/buff/", "buff_an");
        LoadUIRes("Prefab/Effect/Skill/buff/", "buff_huo");
        LoadUIRes("Prefab/Effect/Skill/fujiang/", "an");
    }

    /// <summary>
    /// Looks up one file in Prefab/Effect/UI.
    /// </summary>
    public static void LoadMainMenuUIEffect(string fileName)
    {
        LoadUIRes("Prefab/Effect/UI/", fileName);
    }

    /// <summary>
    /// Registers one named prefab as a scene pool with the given preload count, which defaults to
    /// 1. A missing resource or an asset that is not a GameObject is skipped without logging.
    /// </summary>
    static void LoadUIRes(string _path, string _fileName, int preloadAmount = 1)
    {
        // The check uses the file name before anything is loaded, so a name that is already held
        // skips the Resources lookup entirely.
        if (!PrefabManager.Instance().ContainsByScene(_fileName))
        {
            Object fx = Resources.Load(_path + _fileName);
            if (fx != null)
            {
                GameObject temp = fx as GameObject;
                if (temp != null)
                {
                    Transform fxT = temp.transform;
                    PrefabPool objectPool = new PrefabPool(fxT);
                    objectPool.preloadAmount = preloadAmount;
                    objectPool.preloadTime = true;
                    objectPool.preloadFrames = 2;
                    objectPool.preloadDelay = 0;
                    objectPool.cullDespawned = true;
                    objectPool.cullAbove = 1;
                    objectPool.cullDelay = 10;
                    objectPool.cullMaxPerPass = 5;
                    PrefabManager.Instance().CreatePrefabPoolForScene(objectPool);
                }
            }
        }   
    }

    /// <summary>
    /// Registers the hero sound prefab in the common group, so a game restart keeps it. The loaded
    /// asset's name is read before any null check.
    /// </summary>
    public static void LoadHeroSound()
    {
        Object audio = Resources.Load("Prefab/Sounds/HeroSounds");
        if (!PrefabManager.Instance().ContainsByCommon(audio.name))
        {
            GameObject temp = audio as GameObject;
            if (temp != null)
            {
                Transform fxT = temp.transform;
                PrefabPool objectPool = new PrefabPool(fxT);
                objectPool.preloadAmount = 1;
                objectPool.preloadTime = true;
                objectPool.preloadFrames = 2;
                objectPool.preloadDelay = 0;
                objectPool.cullDespawned = true;
                objectPool.cullAbove = 1;
                objectPool.cullDelay = 10;
                objectPool.cullMaxPerPass = 5;
                PrefabManager.Instance().CreatePrefabPoolForCommon(objectPool);
            }
        }
    }
    /// <summary>
    /// Same as LoadHeroSound, for Prefab/Sounds/BossSounds.
    /// </summary>
    public static void LoadBossSound()
    {
        Object audio = Resources.Load("Prefab/Sounds/BossSounds");
        if (!PrefabManager.Instance().ContainsByCommon(audio.name))
        {
            GameObject temp = audio as GameObject;
            if (temp != null)
            {
                Transform fxT = temp.transform;
                PrefabPool objectPool = new PrefabPool(fxT);
                objectPool.preloadAmount = 1;
                objectPool.preloadTime = true;
                objectPool.preloadFrames = 2;
                objectPool.preloadDelay = 0;
                objectPool.cullDespawned = true;
                objectPool.cullAbove = 1;
                objectPool.cullDelay = 10;
                objectPool.cullMaxPerPass = 5;
                PrefabManager.Instance().CreatePrefabPoolForCommon(objectPool);
            }
        }
    }
    /// <summary>
    /// Registers the skill effects for a fixed list of showcase skills, used on the menu. The IDs
    /// are passed to GetConfigByID directly as config IDs.
    /// </summary>
    public static void LoadShowSkillFx()
    {
        List<int> showSkillIDs = new List<int>();
        showSkillIDs.Add(400102);//guanyu
        showSkillIDs.Add(400105);//guanyu
        showSkillIDs.Add(400201);//zhaoyun
        showSkillIDs.Add(400301);//diaochan
        showSkillIDs.Add(400401);//xiahoudun
        showSkillIDs.Add(400601);//simayi
        showSkillIDs.Add(400801);//dongzhuo
        showSkillIDs.Add(401102);//sunshangxiang
        showSkillIDs.Add(401401);//huangzhong
        showSkillIDs.Add(401501);//maliang
        showSkillIDs.Add(401101);//sunquan
        showSkillIDs.Add(401301);//zhugeliang


        List<string> fxGoUIIDs = new List<string>();
        // This reads ObjectManager.skillConfigs, as the in-game loaders do.
        SkillConfigs configs = ObjectManager.skillConfigs;
        Config skillConfig = null;
        for (int i = 0; i < showSkillIDs.Count; i++)
        {
            // The result is used without a null check, so every listed ID must have a config.
            skillConfig = configs.GetConfigByID(showSkillIDs[i]);

            for (int fxI = 0; fxI < skillConfig.m_fx.Count; fxI++)
            {
                string ui = skillConfig.m_fx[fxI].name;
                if (ui == string.Empty)
                {
                    continue;
                }

                string temp1 = ui.Split('.')[0];
                string[] temp = temp1.Split('/');
                int count = temp.Length;
                fxGoUIIDs.Add(temp[count - 1]);
            }
        }

        string parentPath = string.Empty;
        // Every showcase effect is looked up in the hero folder, including those of skills that
        // would use the fujiang folder in game.
        parentPath = "Prefab/Effect/Skill/hero/";

        for (int j = 0; j < fxGoUIIDs.Count; ++j)
        {
            LoadOneHeroSkillFx(parentPath + fxGoUIIDs[j]);
        }
    }

    /// <summary>
    /// Pools and immediately spawns the opening cutscene, but only when heading into the game scene
    /// with guide step 0 not yet finished.
    /// </summary>
    public static void LoadCutscene()
    {
        bool isToGame = UserData.instance.redirectSceneName == "Game";
        // isFinished(0) refers to the first guide entry. Once it is finished, no cutscene is
        // loaded again.
        bool isNew = !GuideLocalData.getInstance<GuideLocalData>().isFinished(0);
        if(isToGame && isNew)
        {
            Object audio = Resources.Load("Prefab/StartScene/Cutscene");
            if (!PrefabManager.Instance().ContainsByScene(audio.name))
            {
                GameObject temp = audio as GameObject;
                if (temp != null)
                {
                    Transform fxT = temp.transform;
                    PrefabPool objectPool = new PrefabPool(fxT);
                    objectPool.preloadAmount = 1;
                    objectPool.preloadTime = true;
                    objectPool.preloadFrames = 2;
                    objectPool.preloadDelay = 0;
                    objectPool.cullDespawned = true;
                    objectPool.cullAbove = 1;
                    objectPool.cullDelay = 10;
                    objectPool.cullMaxPerPass = 5;
                    PrefabManager.Instance().CreatePrefabPoolForScene(objectPool);
                    // One instance is spawned right after its pool is created. A later run finds
                    // the name already held and neither creates nor spawns it.
                    PrefabManager.Instance().Spawn(fxT);
                }
            }
        }
    }
}
