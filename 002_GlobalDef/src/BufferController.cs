/*
 * Holds the buffs on one character. AddBuffByID builds a buff through BufferManager, removes any
 * buff with the same id, spawns the buff's effect as a child of the character and adds it to the
 * list. Update has to be called by the owner each frame: it advances every buff's passTime and
 * removes each buff whose isOver is set. Every add and removal goes through OnChanged, which
 * refreshes the character's properties for attribute buffs and raises eventAddBuff or
 * eventRemoveBuff for the no-cost-skill state. Until Init sets m_char, no effect is spawned and no
 * property refresh happens.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

// The buffs on one character: added by id from the buff table, timed out in Update.
public class BufferController
{
	private Character m_char;
	private List<DBaseBuffer> m_buffers = new List<DBaseBuffer>();

	// Heard by the skill buttons (through HeroData) for buffs that change how skills are used.
	public event Action<BufferEvent> eventAddBuff;
	public event Action<BufferEvent> eventRemoveBuff;

	public void Init(Character tempChar)
	{
		// The clear runs while m_char still points to the previous character, so any property
		// refresh from a removed attribute buff applies to that character, not the new one.
		RemoveAllBuffer(true);
		m_char = tempChar;
	}

	// The same buff again starts over with the new strength.
	public void AddBuffByID(int bufferID, Transform fx, Transform atkCollider, int skillLv, Character atker)
	{
		DBaseBuffer buffer = BufferManager.Instance().CreateBuffer(bufferID, skillLv);
		if (buffer == null)
		{
			Debug.LogError("no buffer id = " + bufferID);
			return;
		}
		// Removing first keeps one buff per id when buffs are added here, and the removal event
		// fires before the add event for the new buff.
		RemoveBufferById(bufferID);
		buffer.atker = atker;
		// fx stays null when the table row has no fx name, or when the name is in neither the
		// common nor the scene pool.
		buffer.fx = SpawnFx(BufferManager.Instance().getStr(bufferID, "fx"));
		m_buffers.Add(buffer);
		OnChanged(buffer, true);
	}

	Transform SpawnFx(string fxName)
	{
		if (m_char == null || string.IsNullOrEmpty(fxName))
			return null;
		PrefabManager pm = PrefabManager.Instance();
		if (!pm.ContainsByCommon(fxName) && !pm.ContainsByScene(fxName))
			return null;
		Transform fx = pm.Spawn(fxName, m_char.transform.position, m_char.transform.rotation);
		if (fx != null)
			fx.parent = m_char.transform;
		return fx;
	}

	void OnChanged(DBaseBuffer buffer, bool added)
	{
		if (buffer is AttrTimeBuffer && m_char != null && m_char.m_data != null)
			m_char.m_data.refreshProperty();
		if (buffer.buffType == BufferManager.STATE_NO_COST_SKILL)
		{
			Action<BufferEvent> ev = added ? eventAddBuff : eventRemoveBuff;
			if (ev != null)
				ev(BufferEvent.UseSkillWithoutCostMP);
		}
	}

	void Remove(DBaseBuffer buffer)
	{
		m_buffers.Remove(buffer);
		if (buffer.fx != null)
			PrefabManager.Instance().Despawn(buffer.fx);
		OnChanged(buffer, false);
	}

	public void Update()
	{
		// Looping over a copy lets Remove change m_buffers during the loop.
		foreach (DBaseBuffer buffer in m_buffers.ToArray())
		{
			buffer.passTime += Time.deltaTime;
			if (buffer.isOver)
				Remove(buffer);
		}
	}

	public void RemoveBufferById(int bufferID)
	{
		DBaseBuffer buffer = GetBufferById(bufferID);
		if (buffer != null)
			Remove(buffer);
	}

	// On death every buff goes; otherwise the lasting ones (time 0, e.g. from fashion) stay.
	public void RemoveAllBuffer(bool isDead)
	{
		foreach (DBaseBuffer buffer in m_buffers.ToArray())
		{
			// A buff with time 0 or less survives any clear that is not a death.
			if (isDead || buffer.time > 0f)
				Remove(buffer);
		}
	}

	public DBaseBuffer GetBufferById(int bufferID)
	{
		// Only the first buff with the id is returned; null when there is none.
		return m_buffers.Find(b => b.bufferID == bufferID);
	}

	public bool hasState(int type)
	{
		return m_buffers.Exists(b => b.buffType == type);
	}

	public BufferParams getStateParam(int type)
	{
		DBaseBuffer buffer = m_buffers.Find(b => b.buffType == type);
		// Gives the params of the first buff of that type, or null when none has it, so callers
		// must check before reading num or percent.
		return buffer == null ? null : buffer.buffParams;
	}

	public List<AttrTimeBuffer> FindAttrBuffers()
	{
		List<AttrTimeBuffer> list = new List<AttrTimeBuffer>();
		foreach (DBaseBuffer buffer in m_buffers)
		{
			if (buffer is AttrTimeBuffer)
				list.Add((AttrTimeBuffer)buffer);
		}
		return list;
	}
}
