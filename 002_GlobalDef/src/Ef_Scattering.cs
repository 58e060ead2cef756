/*
 * Spawns a whole fan of `num` `flyFx` projectiles at once on enable. Each one faces the user's
 * forward and is turned about the user's up axis by its slot index. Each spawned `Ef_base` is
 * given the user, the skill id and a first param of -1. `OnDisable` despawns every spawned
 * projectile still alive, and `Update` destroys this object at `m_endDelay`. A null `m_user` on
 * enable spawns nothing.
 */
using UnityEngine;
using System.Collections.Generic;

public class Ef_Scattering : Ef_base
{
    public Transform flyFx;
    public float angle = 20;
    public int num = 4;

    public List<Transform> m_fxs = new List<Transform>();

    private void Awake()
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

        Vector3 dir = m_user.forward;
        Vector3 pos = m_user.position;

        int start;
        int end;

        if (num % 2 == 0)
        {
            start = num / 2;
            end = num / 2 + 1;

            // With num = 4, i runs -2..2 with 0 skipped, giving four projectiles.
            for (int i = -start; i < end; ++i)
            {
                if (i == 0)
                {
                    continue;
                }

                Vector3 dir2 = m_user.forward;

                Transform obj = PrefabManager.Instance().Spawn(flyFx.name, pos, Quaternion.LookRotation(dir));
                // The object is deactivated while its fields are set, so they hold the new values
                // before it is enabled again.
                SafeGameObject.SetActiveSafe(obj.gameObject, false);
                obj.GetComponent<Ef_base>().m_user = m_user;
                obj.GetComponent<Ef_base>().m_skillId = m_skillId;
                obj.GetComponent<Ef_base>().m_param[0] = -1;
                SafeGameObject.SetActiveSafe(obj.gameObject, true);

                // Even fans sit half a step off centre. With angle = 20 the turns are -30, -10, 10
                // and 30 degrees.
                if (i == -1 || i == 1)
                {
                    obj.Rotate(m_user.up, i * angle / 2.0f);
                }
                else if (i < 0)
                {
                    obj.Rotate(m_user.up, i * angle + angle / 2.0f);
                }
                else
                {
                    obj.Rotate(m_user.up, i * angle - angle / 2.0f);
                }

                m_fxs.Add(obj);
            }
        }
        else
        {
            start = num / 2;
            end = num / 2 + 1;

            for (int i = -start; i < end; ++i)
            {
                Vector3 dir2 = m_user.forward;

                Transform obj = PrefabManager.Instance().Spawn(flyFx.name, pos, Quaternion.LookRotation(dir));
                // Odd fans use whole steps. With num = 3 and angle = 20 the turns are -20, 0 and
                // 20 degrees. Here the turn is applied before deactivation.
                obj.Rotate(m_user.up, i * angle);
                SafeGameObject.SetActiveSafe(obj.gameObject, false);
                obj.GetComponent<Ef_base>().m_user = m_user;
                obj.GetComponent<Ef_base>().m_skillId = m_skillId;
                obj.GetComponent<Ef_base>().m_param[0] = -1;
                SafeGameObject.SetActiveSafe(obj.gameObject, true);

                m_fxs.Add(obj);
            }
        }
    }

    void OnDisable()
    {
        // Clearing the user makes a later enable spawn nothing until a new user is assigned.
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
        if (m_delay >= m_endDelay)
        {
            Destroy(gameObject);
        }
    }
}
