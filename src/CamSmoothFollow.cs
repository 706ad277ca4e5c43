/*
 * Each LateUpdate moves the camera a fraction of the way toward the target plus offset, then turns
 * it to face the target; with no target, it stays put.
 */
using UnityEngine;

public class CamSmoothFollow : MonoBehaviour
{
    public Transform target;
    public Vector3 offset = new Vector3(0, 5, -10);
    public float damping = 5;

    void LateUpdate()
    {
        if (target)
        {
            transform.position = Vector3.Lerp(transform.position, target.position + offset, damping * Time.deltaTime);
            transform.LookAt(target);
        }
    }
}
