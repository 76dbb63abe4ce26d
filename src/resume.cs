/*
 * Unpauses the game: restores normal time and audio, hides the pause menu and shows the controls
 * again.
 */
using UnityEngine;

public class resume : MonoBehaviour {
	public GameObject pausemenu;
	public GameObject controlOn;
	// Use this for initialization
	void Start () {
		
	}
	
	public void OnMouseDown () {
		Time.timeScale = 1f;
		AudioListener.pause = false;
		pausemenu.SetActive(false);
		controlOn.SetActive(true);
	}
}
