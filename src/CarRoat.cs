using UnityEngine;

public class CarRoat : MonoBehaviour
{
    public Transform CarPoint;
    public float RoatSpeed;

    // Use this for initialization
    void Start()
    {
        CarPoint = transform.parent;
    }

    // Update is called once per frame
    void Update()
    {
        // RoatSpeed is in degrees per frame, so the spin rate depends on frame rate.
        transform.RotateAround(CarPoint.position, Vector3.up, RoatSpeed);  ///围绕旋转函数
    }
}
