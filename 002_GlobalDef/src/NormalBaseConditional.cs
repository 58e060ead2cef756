/*
 * Base class for AI conditionals. initData caches the owning Character and transform on first use
 * and resets retTaskStatus to Success, which subclasses then overwrite.
 */
using UnityEngine;
using BehaviorDesigner.Runtime.Tasks;

[TaskDescription("AI条件基类")]
[TaskCategory("AI")]
public class NormalBaseConditional : Conditional
{
    protected Character m_char;
    protected Transform m_transform;
    protected TaskStatus retTaskStatus = TaskStatus.Success;

    public NormalBaseConditional()
    { 
        
    }
    public NormalBaseConditional(string name)
    { 
        
    }
    protected bool initData()
    {
        if (m_char == null)
        {
            m_char = GetComponent<Character>();
        }
        if (m_transform == null)
        {
            m_transform = transform;
        }
        retTaskStatus = TaskStatus.Success;
        // Always returns true, even when no Character component was found.
        return true;
    }
}
