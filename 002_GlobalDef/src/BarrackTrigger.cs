/*
 * Trigger volume for a Barrack target. It keeps asking the barrack to fire its event until
 * TriggerEvent returns true once, then only tracks whether something is inside.
 */
using UnityEngine;

public class BarrackTrigger:BuildTrigger
{
    private bool isSendEvent = false;

    /// <summary>
    /// Null when target is missing or is not a Barrack.
    /// </summary>
    private Barrack barrack
    {
        get
        {
            if (target)
            {
                return target as Barrack;
            }
            return null;
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        if (barrack)
        {
            isInTrigger = true;
         
            if (!isSendEvent && barrack.TriggerEvent())
            {
                isSendEvent = true;
            }
        }
        else
        {
            Debuger.Log("target is null -------------", this.gameObject);
        }
    }
    private void OnTriggerStay(Collider other)
    {
        // Retries only on frames whose count is a multiple of 100, so a refused event is asked for
        // again about every 100 frames while something stays inside.
        if (Time.frameCount % 100 == 0 && barrack)
        {
            isInTrigger = true;

            if (!isSendEvent && barrack.TriggerEvent())
            {
                isSendEvent = true;
            }
        }
    }
    private void OnTriggerExit(Collider other)
    {
        if (barrack)
        {
            isInTrigger = false;
        }
    }
}
