using UnityEngine;
using System.Collections.Generic;

// The skill editor's configs (Prefab/SkillEdit/SkillConfigs). The prefab is a blank placeholder, so every id
// asked for gets a plain config: no extra animations, no effects.
public class SkillConfigs : MonoBehaviour
{
	public List<Config> m_configs = new List<Config>();

	public Config GetConfigByID(int configId)
	{
		Config config = m_configs.Find(c => c.id == configId);
		if (config == null)
		{
			config = new Config();
			config.id = configId;
			config.m_aniName = string.Empty;
			config.m_castAniName = string.Empty;
			m_configs.Add(config);
		}
		return config;
	}
}
