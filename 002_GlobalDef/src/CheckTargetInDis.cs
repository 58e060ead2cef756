/*
 * Conditional that succeeds while the character stands within attack distance of the heal point
 * that GetAddHpTargetPos writes to aiAddHpTargetPos.
 */
using UnityEngine;
using BehaviorDesigner.Runtime.Tasks;

using BehaviorDesigner.Runtime;
//AI在攻击距离内
[TaskDescription("检测目标是否在距离内")]
[TaskCategory("AI")]
public class CheckTargetInDis : NormalBaseConditional
{
    public SharedVector3 targetPos;
    [SerializeField]
    private float minDis = 0.5f;
    private bool bInit = false;
    public CheckTargetInDis()
    {
    }
    public CheckTargetInDis(string name) : base()
    {

    }
    public override void OnAwake()
    {
        initData();
    }
    public override void OnStart()
    {
        // The serialized minDis is replaced by the attack distance on the first start only, so
        // later changes to GetAtkDis are not picked up.
        if (!bInit)
        {
            bInit = true;
            minDis = m_char.GetAtkDis();
        }
    }
    public override void OnEnd()
    {
    }
    public override TaskStatus OnUpdate()
    {
        Check();
        return retTaskStatus;
    }

    private void Check()
    {
        float dis = Vector3.Distance(m_char.GetCurPos(), m_char.aiAddHpTargetPos);
        // The comparison is strict. With attack distance 2, a point 1.9 away succeeds and one 2.0
        // away fails. On success the point is copied into touchPos.
        if (dis < minDis)
        {
            retTaskStatus = TaskStatus.Success;
            m_char.touchPos = m_char.aiAddHpTargetPos;
        }else
        {
            retTaskStatus = TaskStatus.Failure;
        }
    }
}
