/*
 * A press on the map cover sets bMapActive; a click stores the touch point in the pressing
 * camera's world space.
 */
using UnityEngine;

public class UIDungeonMapCover : MonoBehaviour
{
    void OnPress()
    {
        DungeonDataManager.instance.bMapActive = true;
    }

    public Vector3 lastTouchWorldPos { get; set; }

    void OnClick()
    {
        Vector3 pos = UICamera.currentTouch.pos;
        lastTouchWorldPos = UICamera.currentTouch.pressedCam.ScreenToWorldPoint(pos);
    }
}
