// The start: builds the scene's objects in code and runs frames and pointer input as the engine
// would. Commands come on standard input, one a line; a status line follows each.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Host {
	/// <summary>
	/// An object joins the first frame it is active in the hierarchy, so it gets Start once even if
	/// it is later deactivated and reactivated; Load clears the set.
	/// </summary>
	static HashSet<GameObject> started = new HashSet<GameObject> ();
	/// <summary>
	/// Gets OnMouseDrag every frame from a successful "down" until "up".
	/// </summary>
	static GameObject held;

	/// <summary>
	/// One frame runs first, so each active object has had Start before the first status line.
	/// </summary>
	public static void Main () {
		Load ();
		Frame ();
		Console.WriteLine (Status ());
		string line;
		while ((line = Console.ReadLine ()) != null) {
			Run (line);
			Console.WriteLine (Status ());
		}
	}

	static GameObject Make (string name, Transform parent) {
		var g = new GameObject (name);
		if (parent != null)
			g.transform.parent = parent;
		return g;
	}

	public static void Load () {
		// Cleared first so that Find cannot return objects from an earlier load.
		GameObject.scene.Clear ();
		started.Clear ();
		held = null;
		Make ("PuanT", null).AddComponent<TextMesh> ();
		Make ("KacParaT", null).AddComponent<TextMesh> ();
		var envanter = Make ("Envanter", null).transform;
		var carklar = Make ("Çarklar", null).transform;
		for (int i = 0; i < 15; i++) {
			// Items 0 to 6 stack 2.2 apart: ID0 is at y 6.6, ID3 at y 0 and ID6 at y -6.6. Items 7
			// to 14 all wait at x -6.6.
			Make ("ID" + i, envanter).transform.localPosition = i < 7 ? new Vector3 (0, (3 - i) * 2.2f, 0) : new Vector3 (-6.6f, 0, 0);
			var wheel = Make ("CID" + i, carklar);
			wheel.AddComponent<Rigidbody2D> ();
			wheel.AddComponent<Dondurme> ();
			// Only CID0 starts active. The rest get no Start, Update or turning until something
			// activates them.
			wheel.SetActive (i == 0);
		}
		foreach (var name in new[] { "MarketSag", "MarketSol", "SatSec" })
			Make (name, null).AddComponent<Market> ();
		var menu = Make ("Menu", null);
		menu.transform.localPosition = new Vector3 (-3.25f, 0, 0);
		Make ("MenuButton", null).AddComponent<MenuOpen> ().anim = menu.AddComponent<Animator> ();
		var ads = Make ("Ads", null);
		var adsReklam = ads.AddComponent<Reklam> ();
		var extra = Make ("Extra_Point", ads.transform);
		var extraReklam = extra.AddComponent<Reklam> ();
		adsReklam.anim = extraReklam.anim = ads.AddComponent<Animator> ();
		adsReklam.Extra_P = extraReklam.Extra_P = extra;
		Make ("Face", null).AddComponent<face> ();
	}

	// One frame of 1/60 s.
	public static void Frame () {
		// Frame order: Start for newly active objects, then the held drag, then Update, then
		// turning.
		foreach (var g in GameObject.scene)
			if (g.activeInHierarchy && started.Add (g))
				g.SendMessage ("Start");
		if (held != null)
			held.SendMessage ("OnMouseDrag");
		foreach (var g in GameObject.scene)
			if (g.activeInHierarchy)
				g.SendMessage ("Update");
		foreach (var g in GameObject.scene) {
			var body = g.GetComponent<Rigidbody2D> ();
			if (body != null && g.activeInHierarchy)
				g.transform.Rotate (0, 0, body.angularVelocity / 60);
		}
	}

	/// <summary>
	/// Find sees only active objects, so an inactive name prints a message and gives null.
	/// </summary>
	static GameObject Press (string name) {
		var g = GameObject.Find (name);
		if (g == null)
			Console.WriteLine (name + " is not in the scene or not active");
		else
			g.SendMessage ("OnMouseDown");
		return g;
	}

	// down NAME X Y (the pointer moves there in a frame, then presses), drag X Y N, up, click NAME
	// (press, release, a frame), wait N.
	public static void Run (string line) {
		var w = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0)
			return;
		switch (w [0]) {
		case "down":
			// A frame runs before the press so that Update sees the new pointer position first.
			Input.mousePosition = new Vector3 (float.Parse (w [2]), float.Parse (w [3]), 0);
			Frame ();
			held = Press (w [1]);
			break;
		case "drag":
			// The pointer moves from where it is to X Y in N equal steps, one frame each. Going
			// from 300 to 230 in 70 steps is 1 pixel a frame, and an N of 0 runs no frame.
			var from = Input.mousePosition;
			float x = float.Parse (w [1]), y = float.Parse (w [2]);
			int n = int.Parse (w [3]);
			for (int i = 1; i <= n; i++) {
				Input.mousePosition = new Vector3 (from.x + (x - from.x) * i / n, from.y + (y - from.y) * i / n, 0);
				Frame ();
			}
			break;
		case "up":
			if (held != null)
				held.SendMessage ("OnMouseUp");
			held = null;
			break;
		case "click":
			// Press and release fall in the same frame with no pointer move, and held is left
			// untouched.
			var g = Press (w [1]);
			if (g != null)
				g.SendMessage ("OnMouseUp");
			Frame ();
			break;
		case "wait":
			for (int i = int.Parse (w [1]); i > 0; i--)
				Frame ();
			break;
		default:
			Console.WriteLine ("unknown command: " + w [0]);
			break;
		}
	}

	public static string Status () {
		string focused = "", wheel = "";
		foreach (var g in GameObject.scene) {
			// Compares exactly with 0.6f. The wheel part keeps the last active CID in scene order.
			if (g.name.StartsWith ("ID") && g.transform.localScale.x == 0.6f)
				focused += g.name + " ";
			if (g.name.StartsWith ("CID") && g.activeInHierarchy)
				wheel = g.name + " at " + g.transform.rotation.eulerAngles.z;
		}
		return "Puan " + GameObject.Find ("PuanT").GetComponent<TextMesh> ().text
			+ " | price " + GameObject.Find ("KacParaT").GetComponent<TextMesh> ().text
			+ " | focused " + focused + "| wheel " + wheel;
	}
}
