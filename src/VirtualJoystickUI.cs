using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// The knob follows the drag inside the background rectangle and reports a unit direction from its
/// rest point, or zero when released.
/// </summary>
public class VirtualJoystickUI : MonoBehaviour, IPointerDownHandler, IDragHandler, IPointerUpHandler
{

    public float smoothing;
    public RectTransform background;

    /// Origin position of the touchPad
    private Vector2 origin;
    //current pointer position
    private Vector2 pointerPosition;
    //bounding corners
    private float leftBound;
    private float rightBound;
    private float upBound;
    private float downBound;
    // The direction where the Finger is facing
    Vector2 direction;
    // The smoothen direction
    Vector2 smoothDirection;
    //temp storage for bounding corners
    Vector3[] boundCorners = new Vector3[4];

    void Start()
    {
        // The origin and bounds are captured once here and do not follow later layout changes.
        InitializeJoystick();
    }

    //initializes all data since the joystick background is relative to screen
    void InitializeJoystick()
    {
        //initialize positional data
        origin = transform.position;
        direction = Vector2.zero;
        //get the bounds (3D space)
        background.GetWorldCorners(boundCorners);
        //parse out the bounds
        leftBound = boundCorners[0].x;
        // GetWorldCorners fills the corners as bottom-left, top-left, top-right, bottom-right, so
        // index 0 and 2 give x, and 0 and 1 give y.
        rightBound = boundCorners[2].x;
        upBound = boundCorners[1].y;
        downBound = boundCorners[0].y;

    }

    //when the screen is pressed
    public void OnPointerDown(PointerEventData data)
    {}

    //when the joystick is dragged
    public void OnDrag(PointerEventData data)
    {
        pointerPosition = data.position;
        pointerPosition = new Vector2(Mathf.Clamp(pointerPosition.x, leftBound, rightBound), 
                                      Mathf.Clamp(pointerPosition.y, downBound, upBound));
        
        transform.position = pointerPosition;
        // Normalizing makes any drag off centre a full-strength direction. A pointer exactly on
        // the origin gives zero.
        direction = (pointerPosition - origin).normalized;
    }

    //when the joystick is released
    public void OnPointerUp(PointerEventData data)
    {
        // Snapping back and zeroing direction stops the ball receiving force once the finger
        // lifts.
        transform.position = origin;
        direction = Vector2.zero;

    }
    
    //getter for direction
    public Vector2 GetDirection()
    {
        return direction;
    }
}
