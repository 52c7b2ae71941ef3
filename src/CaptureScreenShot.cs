using UnityEngine;

public class CaptureScreenShot : MonoBehaviour 
{

		
	// Update is called once per frame
	void Update () 
	{
		// check if the left mouse button has been released this frame
		if( Input.GetMouseButtonUp(0) )
		{
			// save the screenshot
			Application.CaptureScreenshot("mg4icon.png", 1);
		}
	}
}
