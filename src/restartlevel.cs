using UnityEngine;

public class restartlevel : MonoBehaviour {

	// Use this for initialization
	void Start () {
		AudioListener.pause = false;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void OnMouseDown(){
		AppodealAds.Unity.Api.Appodeal.show(3);
		AudioListener.pause = false;
		// timeScale is global and persists across scene loads, so it must be reset before
		// reloading.
		Time.timeScale = 1f;
		Application.LoadLevel (Application.loadedLevelName); //reload the scene
	}
}
