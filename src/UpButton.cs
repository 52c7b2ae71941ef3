using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Same held-pointer flag as DownButton, polled by BallMovement to push the ball forward.
/// </summary>
public class UpButton:MonoBehaviour, IPointerDownHandler, IPointerUpHandler {

	public bool touched;

	void Awake()
	{
		touched = false;
	}

	public void OnPointerDown(PointerEventData data)
	{
		touched = true;
	}
	public void OnPointerUp(PointerEventData data)
	{
		touched = false;
	}
}
