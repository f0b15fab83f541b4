using UnityEngine;

public class face : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	void OnMouseDown(){
		// Tapping opens the studio's social page in the external browser.
		Application.OpenURL ("https://www.facebook.com/examplegamestudio/");
	}
	// Update is called once per frame
	void Update () {
	
	}
}
