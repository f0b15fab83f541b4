/*
 * A click opens the menu only when Menu sits exactly at x -3.25 and closes it only at exactly 0.
 */
using UnityEngine;

public class MenuOpen : MonoBehaviour {

	public Animator anim;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown(){
		if (GameObject.Find ("Menu").transform.position.x == -3.25f)
			anim.Play ("MenuOp");
		else if (GameObject.Find ("Menu").transform.position.x == 0)
			anim.Play ("MenuClose");
	}
}
