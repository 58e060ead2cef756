/*
 * On Awake, when the screen aspect is narrower than 1.7777778, sets the camera's orthographic size
 * to 1.7777778 divided by that aspect; a 4:3 screen gives about 1.333, and wider screens keep the
 * current size.
 */
using UnityEngine;

[RequireComponent(typeof(UICamera))]
public class UICameraAdjustor : MonoBehaviour
{
    private float device_width;
    private float device_height;


    void Awake()
    {
        device_width = Screen.width;
        device_height = Screen.height;
        SetCameraSize();
    }

    private void SetCameraSize()
    {
        float new_size = 0;
        float new_ratio = 1.7777778f;
        float ratio = device_width / device_height;
        if (ratio < new_ratio)
        {
            new_size = new_ratio / ratio;
            this.camera.orthographicSize = new_size;
        }
    }
}
