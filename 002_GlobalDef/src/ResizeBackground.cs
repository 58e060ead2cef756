/*
 * Scales a UITexture on Start, or from the Execute context menu, using the parent camera's
 * orthographic size and the screen aspect. Width mode wins over height mode, and each call
 * multiplies the current size again.
 */
using UnityEngine;

public class ResizeBackground : MonoBehaviour {

    public bool beResizeByWidth;

    public bool beResizeByHeight = true;

    void Start()
    {

        ResizeScreen();
    }

    [ContextMenu("Execute")]
    public void ResizeScreen()
    {
        Camera fatherCamrea = (Camera)GetComponentInParent(typeof(Camera));
        float cameraRatio = fatherCamrea.orthographicSize;

        float cameraHeight = Screen.height;
        float cameraWidth = Screen.width;
        float uiRatio = 1.7777778f;
        float ratio = cameraWidth / cameraHeight;
        float len = 720 * cameraRatio;
        float otherRatio = 720 * ratio * cameraRatio;

        UITexture tex = (UITexture)GetComponent(typeof(UITexture));
        if (beResizeByWidth)
        {
            // The 720s cancel, so scale is aspect times orthographic size over 1.7777778; a 2:1
            // screen with size 1 gives 1.125.
            float scale = otherRatio / (720 * uiRatio);
            tex.height = (int)((float)tex.height * scale);
            tex.width = (int)((float)tex.width * scale);
        }
        else if(beResizeByHeight)
        {
            float scale = len / 720;
            tex.width = (int)((float)tex.width * scale);
            tex.height = (int)((float)tex.height * scale);
        }
    }
}
