using UnityEngine;

public class ResurgenceDate : MonoBehaviour
{
    public static ResurgenceDate Instance;

    public Vector3 ResurrectionPosition;
    public Quaternion ResurrectionRotation;

    /// <summary>
    /// Seconds between two stored resurrection spots.
    /// </summary>
    public float interval = 2f;

    private float _time;

    void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        SavePoint();
    }

    void Update()
    {
        _time += Time.deltaTime;
        // Only while the run goes on at normal speed and the car is not falling.
        float fall = GetComponent<Rigidbody>().velocity.y;
        if (_time >= interval && Time.timeScale == 1 && fall < 1 && fall > -1)
        {
            _time = 0;
            SavePoint();
        }
    }

    private void SavePoint()
    {
        ResurrectionPosition = transform.position;
        ResurrectionRotation = transform.rotation;
    }
}
