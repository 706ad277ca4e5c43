/*
 * Cycles the view through three follow scripts on one object, from 1 to 2 to 3 and back to 1, with
 * each press leaving exactly one of them enabled; if none is enabled, a press does nothing.
 */
using UnityEngine;

public class CameraManager : MonoBehaviour
{
    public CamSmoothFollow Camera_1;
    public CamSmoothFollow_2 Camera_2;
    public CamSmoothFollow_3 Camera_3;

    void Awake()
    {
        // The follow scripts are looked up on this same GameObject, which replaces any references
        // assigned in the Inspector.
        Camera_1 = gameObject.GetComponent<CamSmoothFollow>();
        Camera_2 = gameObject.GetComponent<CamSmoothFollow_2>();
        Camera_3 = gameObject.GetComponent<CamSmoothFollow_3>();
    }

    //依次切换摄像头
    public void OnPressClick()
    {
        if (Camera_1.enabled)
        {
            Camera_1.enabled = false;
            Camera_2.enabled = true;
            Camera_3.enabled = false;
        }
        else if (Camera_2.enabled)
        {
            Camera_1.enabled = false;
            Camera_2.enabled = false;
            Camera_3.enabled = true;
        }
        else if (Camera_3.enabled)
        {
            Camera_1.enabled = true;
            Camera_2.enabled = false;
            Camera_3.enabled = false;
        }
    }
}
