/*
 * Once m_user is set, spawns an Ef_Scattering from the m_fx prefab every 0.5 seconds, passing on
 * its user and skill id. It destroys itself after five spawns.
 */
using UnityEngine;


public class Ef_zhouyu3 : Ef_base
{
    public Transform m_fx;
    private int m_count;
	
	public Ef_zhouyu3()
	{
	}

    void Awake()
    {
        base.Awake();
        m_transform = transform;
    }

	// Use this for initialization
	void Start ()
    {
	
	}

    void OnEnable()
    {
        // Both counters are reset here, so a re-enabled instance starts a fresh sequence of five.
        m_delay = 0;
        m_count = 0;
    }
	
	// Update is called once per frame
    void Update()
    {
        if (m_user == null)
            return;

        if (m_count >= 5)
        {
            GameObject.Destroy(gameObject);
            return;
        }

        m_delay += Time.deltaTime;
        if(m_delay >= 0.5f)
        {
            Transform fx = PrefabManager.Instance().Spawn(m_fx.name, Vector3.zero, Quaternion.identity);
            SafeGameObject.SetActiveSafe(fx.gameObject, false);
            fx.GetComponent<Ef_Scattering>().m_user = m_user;
            fx.GetComponent<Ef_Scattering>().m_skillId = m_skillId;
            // The spread alternates between 4 and 3, and the first spawn gets 4.
            if (m_count % 2 == 0)
                fx.GetComponent<Ef_Scattering>().num = 4;
            else
                fx.GetComponent<Ef_Scattering>().num = 3;
            SafeGameObject.SetActiveSafe(fx.gameObject, true);
            m_delay = 0;

            ++m_count;
        }
    }
}
