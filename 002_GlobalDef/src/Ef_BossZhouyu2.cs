/*
 * Spawns four copies of `fx` around the user when enabled and parents them to this object. It
 * spins them around the user until `m_flyTime` passes, then detaches them and moves each one
 * outward along its flat direction from the user. After `m_endDelay` it despawns them and destroys
 * itself. `delay` and `stat` (0 while orbiting, 1 while flying) drive this, and `m_fxs` and
 * `m_dirs` are indexed in parallel. `m_user` must be set before enabling; without it nothing
 * spawns and `Update` does nothing.
 */
using UnityEngine;

public class Ef_BossZhouyu2 : Ef_base
{
    public Transform fx;
    public float m_flyTime;
    public float m_flySpeed;
    public float m_rotateSpeed;
    public bool m_followMe;

    private float delay;
    private int stat;
    private ParticleSystem m_emitter;
    private Transform[] m_fxs = new Transform[4];
    private Vector3[] m_dirs = new Vector3[4];

    private void Awake()
    {
        base.Awake();
        m_transform = transform;
        m_collider = collider;

        m_emitter = gameObject.GetComponentInChildren<ParticleSystem>();
    }

    // Use this for initialization
    void Start()
    {
    }

    void OnEnable()
    {
        if (m_user == null)
        {
            return;
        }

        delay = 0;
        stat = 0;
        for (int i = 0; i < 4; ++i)
        {
            // Each copy starts 0.1 units from the user on a different side: forward, back, right,
            // left. For example, i = 2 gives user position plus right * 0.1.
            Vector3 pos = m_user.position;
            if (i == 0)
                pos += m_user.forward * 0.1f;
            else if (i == 1)
                pos += m_user.forward * -0.1f;
            else if (i == 2)
                pos += m_user.right * 0.1f;
            else
                pos += m_user.right * -0.1f;

            // Height is pinned to 0.01 whatever the user's height is.
            pos.y = 0.01f;
            m_fxs[i] = PrefabManager.Instance().Spawn(fx, pos, Quaternion.identity);
            m_fxs[i].GetComponent<Ef_base>().m_user = m_user;
            m_fxs[i].GetComponent<Ef_base>().m_skillId = m_skillId;
            // While parented, the copies move along with this object when `m_followMe` repositions
            // it.
            m_fxs[i].parent = transform;
        }

        if (m_emitter)
        {
            m_emitter.Play();
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (m_user == null)
        {
            return;
        }

        if (m_followMe)
        {
            GetPosByType(transform, m_user, m_posType, m_rotationWithTarget);
        }

        delay += Time.deltaTime;
        // The switch to flying happens once, because `stat` becomes 1 in the same step.
        if (stat == 0 && delay > m_flyTime)
        {
            GetFlyDir();
            stat = 1;
        }

        if (delay > m_endDelay)
        {
            m_user = null;
            for (int i = 0; i < 4; ++i)
            {
                PrefabManager.Instance().Despawn(m_fxs[i]);
            }

            Destroy(gameObject);
        }
        else
        {
            if (stat == 0)
            {
                for (int i = 0; i < 4; ++i)
                {
                    // Orbits at `m_rotateSpeed` degrees per second around the user's current
                    // position.
                    m_fxs[i].RotateAround(m_user.transform.position, Vector3.up, Time.deltaTime * m_rotateSpeed);
                }
            }
            else
            {
                for (int i = 0; i < 4; ++i)
                {
                    m_fxs[i].position += m_dirs[i] * Time.deltaTime * m_flySpeed;
                }
            }
        }
    }

    private void GetFlyDir()
    {
        for (int i = 0; i < 4; ++i)
        {
            // Unparenting keeps later follow moves of this object from dragging the copies once
            // they fly.
            m_fxs[i].parent = null;
            Vector3 dir = m_fxs[i].position - m_user.position;
            dir.Normalize();
            // The vertical part is dropped after normalizing, so the copies move only in the
            // horizontal plane.
            dir.y = 0;

            m_dirs[i] = dir;
        }
    }
}
