/*
 * Counts time down each frame and shows it as m:ss. Once it drops below zero, the static
 * islevelfailed flag stops the count. Failure also shows the failure text, pauses audio, hides the
 * timer and slows time to 0.1.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimeRequiredScript : MonoBehaviour {

	/// <summary>
	/// Static, so other scripts can read it, and Start clears it for each scene.
	/// </summary>
	public static bool islevelfailed;

	public GameObject timeCanvas;
	public Text timerLabel;
	public GameObject levelfailedtext;

	public float time;
	int minutes;
	int seconds;
	int totalSeconds;

	void Start () {

		islevelfailed = false;

	}
	
	// Update is called once per frame
	void Update () {
		if (!islevelfailed) {
			time -= Time.deltaTime;
			// Uses the previous frame's totalSeconds, so 125 shows as 2:05.
			minutes = totalSeconds / 60;
			seconds = totalSeconds % 60;
		}

		if (totalSeconds >= 0 && !islevelfailed) {
			totalSeconds = Mathf.FloorToInt(time);
			timerLabel.text = string.Format ("{0:0}:{1:00}", minutes, seconds);
		}

		// With time at -0.2, FloorToInt gives -1, so failure triggers on the first frame below
		// zero.
		if (totalSeconds < 0 && !islevelfailed) {
			islevelfailed = true;
			levelfailedtext.SetActive (true);

			AudioListener.pause = true;
			timeCanvas.SetActive(false);
			Time.timeScale = 0.1f;
		}

	}
}
