/*
 * Shrinks a moving circle at a fixed rate and returns the whole object to the pool once it is
 * nearly gone. Call Init first so the circle starts at the right scale.
 */
using UnityEngine;

public class Ef_swtrail : MonoBehaviour
{
    public float m_scaleSpeed = 5f;

    Transform mytransform;
    public Transform m_moveCircle;
    public Transform m_stopCircle;
    void Awake()
    {
        mytransform = transform;
    }

    public void OnEnable()
    {
    }

    public void Start()
    {
    }

    void Update()
    {
        m_moveCircle.localScale -= Vector3.one * m_scaleSpeed * Time.deltaTime;

        if(m_moveCircle.localScale.x < 0.1f)
        {
            // Calls the class's own Destroy overload, so the object is pooled rather than
            // destroyed by Unity.
            Destroy( transform.gameObject );
        }
    }

    //回收UI
    public void Destroy(GameObject obj)
    {
        SafeGameObject.SetActiveSafe(obj, false);
        PrefabManager.Instance().Despawn(obj.transform);
    }

    public void Init( float startScale, float matchScale, float matchTime )
    {
        m_moveCircle.localScale = Vector3.one * startScale;
        m_stopCircle.localScale = Vector3.one * matchScale;
        float dis = startScale - matchScale;
        // Example: start 2, match 1, time 0.5 gives a speed of 2 per second, so the moving circle
        // reaches the stop circle's scale after 0.5 s.
        m_scaleSpeed = dis / matchTime;
    }
}
