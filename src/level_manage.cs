using UnityEngine;

public class level_manage : MonoBehaviour {
	public GameObject level2;
	public GameObject level3;
	public GameObject level4;
	public GameObject level5;
	string levelreached;

	// Use this for initialization
	void Start () {
		levelreached =  PlayerPrefs.GetString ("savedlevel"); //get a value for the key := savedlevel

	}
	
	// Update is called once per frame
	void Update () {
		// levelreached is read once in Start. Each frame hides every level object up to the saved
		// scene, so Scene04 hides level2 through level4.
		if (levelreached == "Scene02") {
			level2.SetActive (false);
		}
		if (levelreached == "Scene03") {
		
			level2.SetActive (false);
			level3.SetActive (false);
		}
		if (levelreached == "Scene04") {
			level2.SetActive (false);
			level3.SetActive (false);
			level4.SetActive (false);
		}
		if (levelreached == "Scene05") {
			level2.SetActive (false);
			level3.SetActive (false);
			level4.SetActive (false);
			level5.SetActive (false);
		}
		
		
	}
}
