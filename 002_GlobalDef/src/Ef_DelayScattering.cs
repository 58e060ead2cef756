/*
 * Fires a fan of `flyFx` projectiles one at a time rather than all at once. Every 0.3 s `Update`
 * calls `Fire_CB`, which spawns one `Ef_swordwind` turned by the current fan index and holds it
 * unfired. Once the index passes the last slot, the next call sets `m_fire` on every held
 * projectile and empties the list. `idx` walks from -(num/2) up to num/2, and slot 0 is skipped
 * when `num` is even. `OnDisable` despawns any projectiles still held, and the object destroys
 * itself at `m_endDelay`.
 */
using UnityEngine;
using System.Collections.Generic;

public class Ef_DelayScattering : Ef_base
{
    public Transform flyFx;
    public float angle = 20;
    public int num = 4;

    private int idx;
    private int max;

    private float m_spaceDelay;

    private List<Transform> m_fxs = new List<Transform>();

    void Awake()
    {
        base.Awake();
        m_transform = transform;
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

        m_fxs.Clear();

        m_delay = 0;

        // With num = 4, idx runs -2..2 (max 3) and 0 is skipped, giving 4 shots. With num = 3, idx
        // runs -1..1 (max 2), giving 3 shots.
        idx = -(num / 2);
        max = num / 2 + 1;

        m_spaceDelay = 0;
    }

    void Fire_CB()
    {
        if (m_user == null)
        {
            return;
        }

        // Releases all held projectiles together. Later calls find the list empty and `idx` still
        // at max, so they do nothing.
        if (idx >= max)
        {
            for (int i = 0; i < m_fxs.Count; ++i)
            {
                if (m_fxs[i] != null)
                {
                    m_fxs[i].GetComponent<Ef_swordwind>().m_fire = true;
                }
            }
            m_fxs.Clear();

            return;
        }

        Vector3 dir = m_user.forward;
        Vector3 pos = m_user.position;

        if (num % 2 == 0)
        {
            // The skipped centre slot still uses up one 0.3 s tick without spawning.
            if (idx == 0)
            {
                ++idx;
                return;
            }

            Vector3 dir2 = m_user.forward;

            Transform obj = PrefabManager.Instance().Spawn(flyFx.name, pos, Quaternion.LookRotation(dir));
            // The object is deactivated while its fields are set, so they hold the new values
            // before it is enabled again.
            SafeGameObject.SetActiveSafe(obj.gameObject, false);
            obj.GetComponent<Ef_swordwind>().m_user = m_user;
            obj.GetComponent<Ef_swordwind>().m_skillId = m_skillId;
            obj.GetComponent<Ef_swordwind>().m_param[0] = -1;
            obj.GetComponent<Ef_swordwind>().m_fire = false;
            SafeGameObject.SetActiveSafe(obj.gameObject, true);

            // Even fans are offset half a step from centre. With angle = 20: idx -2 gives -30, -1
            // gives -10, 1 gives 10, 2 gives 30, so shots are 20 degrees apart and symmetric.
            if (idx == -1 || idx == 1)
            {
                obj.Rotate(m_user.up, idx * angle / 2.0f);
            }
            else if (idx < 0)
            {
                obj.Rotate(m_user.up, idx * angle + angle / 2.0f);
            }
            else
            {
                obj.Rotate(m_user.up, idx * angle - angle / 2.0f);
            }

            m_fxs.Add(obj);
        }
        else
        {
            Vector3 dir2 = m_user.forward;

            Transform obj = PrefabManager.Instance().Spawn(flyFx.name, pos, Quaternion.LookRotation(dir));
            SafeGameObject.SetActiveSafe(obj.gameObject, false);
            // Odd fans use whole steps. With num = 3 and angle = 20, the shots turn -20, 0 and 20
            // degrees.
            obj.Rotate(m_user.up, idx * angle);
            obj.GetComponent<Ef_swordwind>().m_user = m_user;
            obj.GetComponent<Ef_swordwind>().m_skillId = m_skillId;
            obj.GetComponent<Ef_swordwind>().m_param[0] = -1;
            obj.GetComponent<Ef_swordwind>().m_fire = false;
            SafeGameObject.SetActiveSafe(obj.gameObject, true);

            m_fxs.Add(obj);
        }

        ++idx;
    }

    void OnDisable()
    {
        // Clearing the user means a later enable does nothing until a new user is assigned.
        m_user = null;

        for (int i = 0; i < m_fxs.Count; ++i)
        {
            if (m_fxs[i] != null)
            {
                PrefabManager.Instance().Despawn(m_fxs[i]);
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        m_delay += Time.deltaTime;

        m_spaceDelay += Time.deltaTime;
        // The counter resets to zero rather than subtracting 0.3, so any time beyond 0.3 is
        // dropped and shots come slightly later than every 0.3 s.
        if (m_spaceDelay > 0.3)
        {
            m_spaceDelay = 0;
            Fire_CB();
        }

        if (m_delay >= m_endDelay)
        {
            CancelInvoke("Fire_CB");
            Destroy(gameObject);
        }
    }
}
