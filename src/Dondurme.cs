/*
 * Spins a wheel by mouse drag and fling, and adds one point to the saved "Puan" score each time
 * its rotation reaches 300 degrees. While the wheel is held, it turns one degree per frame with
 * vertical mouse motion; on release, OnMouseUp turns drag distance and hold time into dhızı, which
 * Update then decays.
 */
using UnityEngine;

public class Dondurme : MonoBehaviour {

	public float dhızı;
	int kacsn;
	bool basıldımı;
	bool sıfırla;
	float my;
	float ey;

	float mx;


	Rigidbody2D Rb;
	void Start () {
		basıldımı = false;
		dhızı = 0;
		Rb = this.gameObject.GetComponent<Rigidbody2D> ();
		sıfırla = true;
		GameObject.Find ("PuanT").GetComponent<TextMesh> ().text = "" + PlayerPrefs.GetInt ("Puan");
	}
	// Update is called once per frame
	void Update () {
		// After release, dhızı moves 3 toward zero each frame and drives angular velocity until it
		// is within ±10, when spin stops; a press x above 165 flips the sign.
		if (basıldımı == false) {
			if (mx > 165) {
				if (dhızı < -10) {
					dhızı += 3;
					Rb.angularVelocity = -dhızı;
				
				
				} else if (dhızı > 10) {
					dhızı -= 3;
					Rb.angularVelocity = -dhızı;
				} else
					Rb.angularVelocity = 0;
			}
			if (mx <= 165) {
				if (dhızı < -10) {
					dhızı += 3;
					Rb.angularVelocity = dhızı;


				} else if (dhızı > 10) {
					dhızı -= 3;
					Rb.angularVelocity = dhızı;
				} else
					Rb.angularVelocity = 0;

			}
		} else {
			if (mx > 165) {
				if (ey -Input.mousePosition.y != 0) {
					if (ey > Input.mousePosition.y)
						this.transform.Rotate (0, 0, -1);

					else {
						this.transform.Rotate (0, 0, 1);
					}
				}
			}
			if (mx <= 165) {

				if (ey -Input.mousePosition.y != 0) {
					if (ey > Input.mousePosition.y)
						this.transform.Rotate (0, 0, 1);

					else {
						this.transform.Rotate (0, 0, -1);
					}
				}
			}
		}
		ey = Input.mousePosition.y;
		GameObject.Find ("PuanT").GetComponent<TextMesh> ().text = "" + PlayerPrefs.GetInt ("Puan");
		{if (this.transform.rotation.eulerAngles.z >= 300 && sıfırla == false) {
				PlayerPrefs.SetInt ("Puan",PlayerPrefs.GetInt ("Puan") + 1);
				sıfırla = true;
			}
			if (this.transform.rotation.eulerAngles.z<300 && sıfırla == true)
				sıfırla = false;
		}
	}

	void OnMouseDown(){
		Rb.centerOfMass = new Vector2 (0, 0);
		mx = Input.mousePosition.x;
		my = Input.mousePosition.y;
		basıldımı = true;
	}

	void OnMouseUp(){
		Rb.centerOfMass = new Vector2 (0, 0);
		// Shorter drags throw harder: 20 frames dragged and a 100 pixel drop give 100*30/7 ≈
		// 428.6, while 60 frames clamp the factor to 1, giving ≈ 14.3.
		kacsn=50-kacsn;
		if (kacsn <= 0)
			kacsn = 1;
		dhızı = (my - Input.mousePosition.y)*kacsn/7;
		kacsn = 0;

		basıldımı = false;
	}

	void OnMouseDrag(){
		Rb.centerOfMass = new Vector2 (0, 0);
		kacsn++;
	}



}
