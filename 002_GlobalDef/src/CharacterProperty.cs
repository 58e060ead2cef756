/*
 * Maps animation keys to the animation names to play, and falls back to the key itself when no
 * entry exists. Subclasses fill animMap after InitAnimMap clears it.
 */
using System.Collections.Generic;
using UnityEngine;

public class CharacterProperty {

    protected Dictionary<string, string> animMap = new Dictionary<string, string>();

    virtual protected void InitAnimMap(){
		animMap.Clear();
	}

    // 通过animKey获得动作名称
    public virtual string GetAnimName(string animKey)
    {
        if (animMap.ContainsKey(animKey))
        {
            return animMap[animKey];
        }
        else
        {
            return animKey;
        }
    }	

}
