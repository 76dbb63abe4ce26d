using UnityEngine;

public class loadingscript : MonoBehaviour {
	string leveltobeloaded;
	public Animator anim;
	// Use this for initialization
	void Start () {
		anim.Play ("loadanim");
		// The two-second delay lets the loading animation play before the stored scene loads.
		Invoke ("animLoad", 2);
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void animLoad(){
		AppodealAds.Unity.Api.Appodeal.hide(4);
		leveltobeloaded = PlayerPrefs.GetString ("leveltoloadz"); //get a value for the key := leveltoloadz
		Application.LoadLevel (leveltobeloaded); //load the level to be loaded
		AudioListener.pause = false;
	}
}
