using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Reports the raw drag offset from where the touch began, eased toward it by smoothing on each
/// GetDirection call.
/// </summary>
public class TouchPadControl : MonoBehaviour, IPointerDownHandler, IDragHandler, IPointerUpHandler
{
    public float smoothing;
    
    /// Origin position of the touchPad
    private Vector2 origin;
    // The direction where the Finger is facing
    Vector2 direction;
    // The smoothen direction
    Vector2 smoothDirection;

    void Awake()
    {
        direction = Vector2.zero;
        smoothDirection = Vector2.zero;
    }

    //When the screen has been touched
    public void OnPointerDown(PointerEventData data)
    {
        origin = data.position;
    }

    //when the touchpad has been dragged
    public void OnDrag(PointerEventData data)
    {
        // The offset is not normalized, so its size grows with drag distance in pixels.
        direction = data.position - origin;
	}
    
    //when the touchpad has been released
    public void OnPointerUp(PointerEventData data)
    {
        direction = Vector2.zero;

	}
    
    //getter for direction
    public Vector2 GetDirection()
    {
        // Moves at most smoothing per call, so calling this more than once per frame speeds up the
        // easing.
        smoothDirection = Vector2.MoveTowards(smoothDirection, direction, smoothing);
        return smoothDirection;
    }
}
