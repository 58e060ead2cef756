using UnityEngine;
using System.Collections.Generic;

// The skill editor's configs (Prefab/SkillEdit/SkillConfigs). An id the prefab lacks but a skill of
// the skill table names as editor_config_id gets a plain config: no extra animations, no effects.
public class SkillConfigs : MonoBehaviour
{
	public List<Config> m_configs = new List<Config>();

	public Config GetConfigByID(int configId)
	{
		Config config = m_configs.Find(c => c.id == configId);
		if (config == null && IsInSkillTable(configId))
		{
			config = new Config();
			config.id = configId;
			config.m_aniName = string.Empty;
			config.m_castAniName = string.Empty;
			m_configs.Add(config);
		}
		return config;
	}

	static HashSet<int> tableIds;

	static bool IsInSkillTable(int configId)
	{
		if (tableIds == null)
		{
			tableIds = new HashSet<int>();
			StaticSkill table = StaticSkill.Instance();
			foreach (int id in table.allID)
				tableIds.Add(table.getInt(id, "editor_config_id"));
		}
		return tableIds.Contains(configId);
	}
}
