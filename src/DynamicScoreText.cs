/*
 * Shows value prefixed with a plus sign, then destroys its object after three seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class DynamicScoreText : MonoBehaviour {
	public float value;
	private Text scoreText;

	void Start () {
		scoreText = GetComponent<Text> ();
		scoreText.text = "+" + value.ToString ();
		Destroy (this.gameObject, 3);
	}
}
