/*
 * Holds touched true while a pointer is pressed on this UI element; BallMovement polls it to push
 * backward.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class DownButton:MonoBehaviour, IPointerDownHandler, IPointerUpHandler {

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
