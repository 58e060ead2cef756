/*
 * Enemy subclass for a destructible building that is set up by template ID, takes hits from
 * trigger colliders on certain layers, and on death plays its effects, reports the kill and
 * releases any attached prisoner. Init passes the wave from parm[0] to setTemplateID, which parses
 * unit data only while the object is active in the hierarchy. AddCanATKTip and RemoveCanATKTip
 * work as a pair. The first appends a flash material to every child renderer and registers a
 * colour callback with FloatLerp; the second strips the last material and unregisters it. A guide
 * arrow prefab is loaded on first use when a prisoner is set.
 */
using UnityEngine;


public class EnemyDoor : Enemy
{
    public string nameHit = "hit";
    public string nameDead = "die";
    private Transform  ef_arrow;
    /// <summary>
    /// Offset applied as the arrow's localPosition once it has been created under this object.
    /// </summary>
    private Vector3 ef_arrowPos = new Vector3(0f,-0.08f,0f);
    public Prisoner prisoner;
    public ParticleSystem effHit;
    public ParticleSystem effDie;
    /// <summary>
    /// When true, OnDead deactivates the GameObject after destoryDelay seconds.
    /// </summary>
    public bool isDestoryOnDead = false;
    /// <summary>
    /// ShowHpBar only forwards to the base implementation while this is true.
    /// </summary>
    public bool hasHpBar = false;
    public AnimController tipAnim;
    protected Renderer[] mRens;
    /// <summary>
    /// Passed to FloatLerp.AddElement by AddCanATKTip to drive the flash colour callback.
    /// </summary>
    public FloatLerp.Element atkEffect = null; 
    /// <summary>
    /// Filled on first read and kept, so renderers added as children afterwards are not included.
    /// </summary>
    protected Renderer[] rens
    {
        get {
            if (mRens == null)
            {
                mRens = this.GetComponentsInChildren<Renderer>();
            }
            return mRens;
        }
    }
    /// <summary>
    /// Shared by every EnemyDoor; taken from AnimPrefab on first access and kept once it is
    /// non-null.
    /// </summary>
    static Material mMatFlash = null;
    private static Material matFlash
    {
        get {
            if (mMatFlash == null)
            {
                mMatFlash = AnimPrefab.instance.matEnemyUnderATKTip;
            }
            return mMatFlash;
        }
    }
    protected override void Awake()
    {
        base.Awake();

        // Buildings use a narrower HP bar and the building unit type; that type is also compared
        // in OnTriggerEnter to ignore hits from units of the same type.
        HP_BAR_W = 0.15f;
        m_unitType = enCharacterType.CHAR_TYPE_BUILD;

        bHasHpBar = true;
    }
    public float destoryDelay = 1f;



    //EnemyDoor::Init()
    public override void Init(object[] parm = null)
    {
        // Expects parm[0] to hold a boxed int wave number, so the default null argument cannot be
        // used here.
        int wave = (int)parm[0];
        this.setTemplateID(wave);
    }

    protected override void OnEnable()
    {
        // A re-enabled dead door shows nothing; the arrow is only shown while a prisoner is
        // attached.
        if (!this.IsDead())
        {
            this.ShowShadow();
            this.ShowHpBar();
            if (prisoner) {
                ShowArrow();
            }
        }
    }

    protected override void Start()
    {
        invincible = false;
        this.ShowHpBar();
    }

    public override void UpdateModelHeight()
    {
        SphereCollider sc = this.collider as SphereCollider;
        if (sc != null)
        {
            // Height is the top of the sphere in local units times the y scale, e.g. center.y 0.1
            // and radius 0.2 at scale 2 gives 2 * 0.3 = 0.6.
            m_height = myTransform.localScale.y * (sc.center.y + sc.radius);
        }
        else
            base.UpdateModelHeight();
    }

    //EnemyDoor::ShowHpBar()
    public override void ShowHpBar()
    {
        if (hasHpBar)
        {
            base.ShowHpBar();
        }
    }

    //EnemyDoor::GetMod
    public override Transform GetMod()
    {
        Transform _res = base.GetMod();
        if (_res == null)
        {
            // Falls back to a child named barrack when the base lookup finds no model.
            _res = m_transform.Find("barrack");
        }
        return _res;
    }

    /// <summary>
    /// 模型会被直接调度，这里用来初始化单位data
    /// </summary>
    /// <param name="templateID"></param>
    //EnemyDoor::setTemplateID
    public override bool setTemplateID(int templateID)
    {
        // An inactive door keeps its old template and data, and the call reports false.
        if (!gameObject.activeInHierarchy)
        {
            return false;
        }
        bool result = false;
        m_TemplateID = templateID;
        m_data.parseData(templateID);
        if (tipAnim) {
            SafeGameObject.SetActiveSafe(tipAnim.gameObject, true);
            tipAnim.Play();
        }
        result = true;
        return result;
    }

    //============ sword atk==========   
    //EnemyDoor::OnTriggerEnter
    void OnTriggerEnter(Collider other)
    {
        if (!this.CanBeAtk())
            return;

        int layer = other.gameObject.layer;

        // Layers 20, 21 and 23 always count as hits; 22 and 24 count only when the effect has a
        // user whose unit type differs from this building's; every other layer is ignored.
        switch (layer)
        {
            case 20:
            case 21:
            case 23:
                break;
            case 22://玩家产生的ef碰撞盒
            case 24:
                // Assumes the collider carries an Ef_base and that its user carries a Character.
                Transform wp = other.GetComponent<Ef_base>().m_user;
                if (wp == null) return;

                // 过滤受害者是自己的情况
                int un = (int)wp.GetComponent<Character>().m_unitType;
                if (un == (int)this.m_unitType) return;
                break;
            default:
                return;
        }

        this.ProcessHit(other.transform);
    }

    public override bool OnHit(int hp, GlobalDef.enHitType type, Character attacker, bool isSkill)
    {

        if (effHit) {
            SafeGameObject.SetActiveSafe(effHit.gameObject, true);
        }
        // The hit clip only plays if the Animation component actually has a clip of that name.
        if (m_animation && !string.IsNullOrEmpty(this.nameHit) && m_animation.GetClip(this.nameHit) != null)
            m_animation.Play(this.nameHit);
        return base.OnHit(hp, type, attacker, isSkill);
    }

    /// <summary>
    /// Empty override, so setting the hit colour does nothing for this type.
    /// </summary>
    public override void OnSetHitColor()
    {
    }

    //EnemyDoor::GetAnimName
    public override string GetAnimName(string animKey)
    {

        // Maps the dead key to the fixed clip name die rather than to nameDead.
        if (animKey == "dead")
        {
            return "die";
        }
        return animKey;
    }

    //=================死亡相关===============
    //EnemyDoor::OnDead
    public override bool OnDead()
    {
        // The base result is ignored; this override always returns true.
        base.OnDead();

        if (tipAnim) {
            SafeGameObject.SetActiveSafe(tipAnim.gameObject, false);
        }
        if (m_animation != null && !string.IsNullOrEmpty(this.nameDead) && m_animation.GetClip(this.nameDead) != null)
            m_animation.Play(this.nameDead);
        if (this.collider)
        {
            // With the collider disabled, no further trigger hits reach the dead building.
            this.collider.enabled = false;
        }
        if (isDestoryOnDead)
            Invoke("SetDeadActive", destoryDelay);

        EnemyCtrl.instance.EventKillBuild(this);
        if (prisoner)
            prisoner.CageBroken();

        HideArrow();
        return true;
    }

    public override void PlayDeadEffect()
    {
        if (effDie)
            SafeGameObject.SetActiveSafe(effDie.gameObject, true);
    }

    private void SetDeadActive()
    {
        SafeGameObject.SetActiveSafe(gameObject, false);
    }

    public virtual void AddCanATKTip() {
        // Each renderer gets the shared flash material appended; RemoveCanATKTip drops whichever
        // material is last, so the two calls must stay paired.
        foreach (Renderer ren in rens) {
            KMTools.AddMaterial(ren, matFlash);
        }
        FloatLerp.instance.AddElement(atkEffect, EventCanATKTip);
    }

    public virtual void RemoveCanATKTip() {
        foreach (Renderer ren in rens) {
            KMTools.RemoveLastMaterial(ren);
        }
        FloatLerp.instance.RemoveElement(EventCanATKTip);
        EventCanATKTip(1, Color.black);
    }

    //EnemyDoor::EventCanATKTip
    private void EventCanATKTip(float value, Color color) {
        if (rens != null) {
            foreach (Renderer ren in rens) {
                // Only the second material slot is recoloured, which is where the appended flash
                // material lands on single-material renderers; value is not used.
                if (ren.materials.Length > 1 && ren.materials[1] != null)
                    ren.materials[1].color = color;
            }
        }
        else {
            RemoveCanATKTip();
        }
    }

    protected override float GetMyHUDPosY()
    {
        // Half the height in local units, e.g. m_height 0.6 with a lossy y scale of 2 gives 0.6 /
        // 2 * 0.5 = 0.15.
        return (m_height / m_transform.lossyScale.y) * 0.5f;
    }

    /// <summary>
    /// Empty overrides, so hide and show requests leave the model as it is.
    /// </summary>
    public override void HideMod()
    {
    }
    public override void ShowMod()
    {
    }

    private void ShowArrow() {
        // The arrow is loaded from Resources and parented once, then only toggled on later calls.
        if (ef_arrow == null) {
            string resPath = "Prefab/Build/jiantou_barrack";
            GameObject go = Resources.Load(resPath) as GameObject;
            ef_arrow = KMTools.AddChild<Transform>(m_gameObject, go.transform);
            ef_arrow.localPosition = ef_arrowPos;
        }
        SafeGameObject.SetActiveSafe(ef_arrow.gameObject, true);
    }

    private void HideArrow() {
        if (ef_arrow != null) {
            SafeGameObject.SetActiveSafe(ef_arrow.gameObject, false);
        }
    }
}
