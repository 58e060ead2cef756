// One skill's editor config: its attack and cast animations and its effect prefabs.
using System.Collections.Generic;
using UnityEngine;

public class Config
{
	public int id;
	public string m_aniName;
	public string m_castAniName;
	public List<GameObject> m_fx = new List<GameObject>();
}
