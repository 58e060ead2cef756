/*
 * Holds one entry of the story animation shown before or after a scene: name, hero picture,
 * description and a speed that defaults to 40.
 */
using UnityEngine;

/// <summary>
/// 剧情前后动画结构。
/// </summary>
public class StroyStruct
{

    public string name = string.Empty;

    public string heroPic;

    public string des;

    public int speed = 40;

}
