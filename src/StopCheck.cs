using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// The on-screen gas or brake pedal.
/// </summary>
public class StopCheck : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public Transform target;

    /// <summary>
    /// Positive on the gas pedal, negative on the brake.
    /// </summary>
    public float power;

    private bool _isDown;

    public void OnPointerDown(PointerEventData eventData)
    {
        _isDown = true;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        _isDown = false;
    }

    void Update()
    {
        if (_isDown)
        {
            target.GetComponent<Rigidbody>().velocity += target.forward * (power * Time.deltaTime);
        }
    }
}
