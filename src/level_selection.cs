using UnityEngine;

public class level_selection : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Stores the chosen scene name under the key that the loading scene reads back.
	/// </summary>
	public void OnMouseDown(string levelname){  //take string as a parameter
		print ("sOMETHING GOING ON ");
		PlayerPrefs.SetString ("leveltoloadz", levelname); //store the level to be loaded with the key := leveltoloadz
		Application.LoadLevel ("loadinglevel_spider"); //load the main loading screen
	}
}
