/*
 * Spawns copies of `fx` at random points inside a box centred on this object, one every `time /
 * fxNum` seconds, and parents each copy to this object. Spawning stops only once `curNum` exceeds
 * `fxNum`, so `fxNum + 1` copies are made.
 */
using UnityEngine;

public class Ef_RandomTrigger : MonoBehaviour
{
    public Transform fx;
    public float xWidth;
    public float yWidth;
    public float zWidth;
    public int fxNum;
    public float time;

    private float triggerTime;
    private float x_cur;
    private float y_cur;
    private float z_cur;
    private float delay;
    private int curNum;

    // Use this for initialization
    void Start()
    {

    }

    void OnEnable()
    {
        curNum = 0;
        delay = 0;

        // For example, time = 2 and fxNum = 4 give one copy every 0.5 s.
        triggerTime = time / fxNum;
    }


    // Update is called once per frame
    void Update()
    {
        if (curNum > fxNum)
        {
            return;
        }

        delay += Time.deltaTime;
        if (delay < triggerTime)
        {
            return;
        }

        // The offset on each axis lies in [-width/2, width/2); for example, xWidth = 2 gives -1 to
        // 1.
        x_cur = transform.position.x + Random.value * xWidth - 0.5f * xWidth;
        y_cur = transform.position.y + Random.value * yWidth - 0.5f * yWidth;
        z_cur = transform.position.z + Random.value * zWidth - 0.5f * zWidth;

        // Uses a plain `Instantiate` rather than the pool, and forces the copy active.
        Transform go = (Transform)Object.Instantiate(fx, new Vector3(x_cur, y_cur, z_cur), transform.rotation);
        go.gameObject.SetActive(true);
        go.parent = transform;

        delay = 0;
        curNum++;
    }
}
