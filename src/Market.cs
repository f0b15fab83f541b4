/*
 * Runs a scrolling shop list of "ID"+i children under Envanter, with saved ownership flags. Update
 * enlarges the centred item and, on SatSec, shows its price or "USE". MarketSag and MarketSol
 * clicks scroll with wrap-around, tracked by the saved EnUst and EnAlt indexes. A SatSec click
 * buys the centred item or switches the active CID wheel under Çarklar.
 */
using UnityEngine;

public class Market : MonoBehaviour {

	public int money;
	int[] Fiyat = new int[15];

	void Start () {
		// Top and bottom indexes restart at 0 and 6 on every load; Fiyat[i] is the price of item
		// ID i.
		PlayerPrefs.SetInt ("EnUst" , 0);
		PlayerPrefs.SetInt ("EnAlt" , 6);
		Fiyat [0] = 0;
		Fiyat [1] = 200;
		Fiyat [2] = 500;
		Fiyat [3] = 1000;
		Fiyat [4] = 1234;
		Fiyat [5] = 3200;
		Fiyat [6] = 4321;
		Fiyat [7] = 6321;
		Fiyat [8] = 8421;
		Fiyat [9] = 9876;
		Fiyat [10] = 10001;
		Fiyat [11] = 11111;
		Fiyat [12] = 11700;
		Fiyat [13] = 13200;
		Fiyat [14] = 14500;

	}

	
	// Update is called once per frame
	void Update () {
		for (int i = 0; i < GameObject.Find ("Envanter").transform.childCount; i++) {
			// The focused item is the one at x == 0 with local y in (-1, 1), whatever the float
			// rounding. It is drawn at 0.6 scale, and the checks below find it by that exact scale.
			if (GameObject.Find ("ID" + i).transform.localPosition.y > -1 && GameObject.Find ("ID" + i).transform.localPosition.y < 1
				&& GameObject.Find ("ID" + i).transform.localPosition.x == 0) {
				GameObject.Find ("ID" + i).transform.localScale = new Vector3 (0.6f, 0.6f, 0);
			} else
				GameObject.Find ("ID" + i).transform.localScale = new Vector3 (0.4f, 0.4f, 0);
		}
		if (gameObject.name=="SatSec") {
			for (int i = 0; i < GameObject.Find ("Envanter").transform.childCount; i++) {
				if (GameObject.Find ("Envanter").transform.FindChild ("ID" + i).transform.localScale.x == 0.6f) {
					// A saved "ID"+i of 1 marks the item as owned, set by a purchase in
					// OnMouseDown.
					if (PlayerPrefs.GetInt ("ID" + i) != 1) {
						GameObject.Find ("KacParaT").GetComponent<TextMesh> ().text = Fiyat [i].ToString ();
						break;
					}
					else GameObject.Find ("KacParaT").GetComponent<TextMesh>().text="USE";
					break;
				}
			}

		}
	
	}


	void OnMouseDown(){
		
		if (gameObject.name == "MarketSag") {
			if (PlayerPrefs.GetInt ("EnUst") >= GameObject.Find ("Envanter").transform.childCount)
				PlayerPrefs.SetInt ("EnUst" , 0);

			// With seven items, top 0 and bottom 6: ID0 is parked aside, bottom becomes 7 and
			// wraps to 0, top becomes 1, every item moves up 2.2, and ID0 lands in the bottom
			// slot.
			GameObject.Find ("ID" + PlayerPrefs.GetInt ("EnUst")).transform.localPosition = new Vector3 (-6.6f, 0, 0);
			PlayerPrefs.SetInt ("EnAlt" , PlayerPrefs.GetInt ("EnAlt") + 1);
			PlayerPrefs.SetInt ("EnUst" , PlayerPrefs.GetInt ("EnUst") + 1);
			if (PlayerPrefs.GetInt ("EnAlt") >= GameObject.Find ("Envanter").transform.childCount)
				PlayerPrefs.SetInt ("EnAlt" , 0);
			for (int i = 0; i < GameObject.Find ("Envanter").transform.childCount; i++) {
				GameObject.Find("ID"+i).transform.Translate (0, 2.2f, 0);

			}
			GameObject.Find ("ID" + PlayerPrefs.GetInt ("EnAlt")).transform.localPosition = new Vector3 (0, -6.6f, 0);
		}
		if (gameObject.name == "MarketSol") {
			// Top 0 wraps to the item count and a negative bottom to the last index; with seven
			// items, ID6 is parked, the indexes drop to 5 and 6, items move down, and ID6 lands on
			// top.
			if (PlayerPrefs.GetInt ("EnUst") == 0)
				PlayerPrefs.SetInt ("EnUst" , GameObject.Find ("Envanter").transform.childCount);

			if (PlayerPrefs.GetInt ("EnAlt") < 0)
				PlayerPrefs.SetInt ("EnAlt" , GameObject.Find ("Envanter").transform.childCount - 1);

			GameObject.Find ("ID" + PlayerPrefs.GetInt ("EnAlt")).transform.localPosition =new Vector3(-6.6f, 0, 0);
			PlayerPrefs.SetInt ("EnAlt" , PlayerPrefs.GetInt ("EnAlt") - 1);
			PlayerPrefs.SetInt ("EnUst" , PlayerPrefs.GetInt ("EnUst") - 1);
			for (int i = 0; i < GameObject.Find ("Envanter").transform.childCount; i++) {
			GameObject.Find("ID"+i).transform.Translate (0, -2.2f, 0);

			}
			GameObject.Find("ID"+PlayerPrefs.GetInt ("EnUst")).transform.localPosition=new Vector3(0f, 6.6f, 0);
		}
		if (gameObject.name == "SatSec") {
			for (int i = 0; i < GameObject.Find ("Envanter").transform.childCount; i++) {
				if (GameObject.Find ("Envanter").transform.FindChild ("ID" + i).transform.localScale.x == 0.6f) {
					if (PlayerPrefs.GetInt ("ID" + i) != 1) {
						// A purchase needs a score strictly above the price; without it, only the
						// price is shown again.
						if (PlayerPrefs.GetInt ("Puan") > Fiyat [i]) {
							PlayerPrefs.SetInt ("Puan" , PlayerPrefs.GetInt ("Puan") - Fiyat [i]);
							PlayerPrefs.SetInt ("ID" + i, 1);
						}
						GameObject.Find ("KacParaT").GetComponent<TextMesh> ().text = Fiyat [i].ToString ();
						break;
					}
					else {
						// For an owned item, the first active wheel is found; if its index
						// differs, it is hidden with its spin zeroed and the wheel matching the
						// item is shown.
						for (int d = 0; d < GameObject.Find ("Çarklar").transform.childCount; d++) {
							if (GameObject.Find ("Çarklar").transform.FindChild ("CID" + d).gameObject.activeInHierarchy) {
								if (i != d) {
									GameObject.Find ("Çarklar").transform.FindChild ("CID" + d).gameObject.SetActive (false);
									GameObject.Find ("Çarklar").transform.FindChild ("CID" + d).GetComponent<Dondurme> ().dhızı = 0;
									GameObject.Find ("Çarklar").transform.FindChild ("CID" + i).gameObject.SetActive (true);
								}
								break;
							}
						}
					}
					break;
				}
			}
		}
	}
}
