/*
 * Runs xUnit facts against the scene through Host commands. They check wheel angles, the score and
 * price texts, PlayerPrefs, the focused slot item, the active wheel, and what was played or
 * opened. The constructor resets the shared static state, rebuilds the scene and runs one frame,
 * so every fact starts from the same state with Start already sent.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// Each test loads a fresh scene with fresh PlayerPrefs and drives it through the host.
public class GameTests {

	/// <summary>
	/// xUnit builds the class anew for each fact, so this reset runs before every one.
	/// </summary>
	public GameTests () {
		PlayerPrefs.DeleteAll ();
		Advertisement.ready = true;
		Advertisement.result = ShowResult.Finished;
		Host.Load ();
		Host.Frame ();
	}

	static string Text (string name) { return GameObject.Find (name).GetComponent<TextMesh> ().text; }
	/// <summary>
	/// Both helpers go through Find, so they work only for active objects.
	/// </summary>
	static float Z (string name) { return GameObject.Find (name).transform.rotation.eulerAngles.z; }

	[Fact]
	public void SpinTurnsWithTheDragCoastsAndScoresEachTurnIntoTheTopBand () {
		Host.Run ("down CID0 200 300");
		// The pointer falls 70 pixels over 70 frames, and the wheel is expected at 290: a turn of
		// -70 wrapped into [0, 360).
		Host.Run ("drag 200 230 70");
		Assert.Equal (290, Z ("CID0"));
		Host.Run ("wait 5");
		// Holding still while pressed is expected to keep the angle.
		Assert.Equal (290, Z ("CID0"));
		Host.Run ("up");
		Host.Run ("down CID0 100 300");
		Host.Run ("drag 100 290 10");
		Assert.Equal (300, Z ("CID0"));
		Host.Run ("up");
		Host.Run ("wait 30");
		Assert.True (Z ("CID0") > 305);
		Assert.Equal ("2", Text ("PuanT"));
	}

	[Fact]
	public void FlingFollowsTheCommentsExampleAndCoastsToAStop () {
		var spin = GameObject.Find ("CID0").GetComponent<Dondurme> ();
		var body = GameObject.Find ("CID0").GetComponent<Rigidbody2D> ();
		Host.Run ("down CID0 200 300");
		Host.Run ("drag 200 230 20");
		Host.Run ("up");
		// Here the same 70 pixels take 20 frames, and 300 is expected on release.
		Assert.Equal (300, spin.dhızı);
		Host.Run ("wait 1");
		Assert.Equal (-297, body.angularVelocity);
		Host.Run ("wait 96");
		// Expected to fall by 3 a frame: 297 after one frame and 300 - 3 * 97 = 9 after 97, then a
		// stop one frame later.
		Assert.Equal (9, spin.dhızı);
		Host.Run ("wait 1");
		Assert.Equal (0, body.angularVelocity);
	}

	[Fact]
	public void ScrollKeepsTheMiddleSlotItemFocusedBothWaysRound () {
		int middle = 3;
		foreach (var tap in "LLLLLLRRRRRRRRRRRRRRRRRRRRRRLRLL") {
			Host.Run (tap == 'R' ? "click MarketSag" : "click MarketSol");
			// Adding 14 is one step back modulo 15, so the opening six L taps from 3 give 2, 1, 0,
			// 14, 13, 12.
			middle = (middle + (tap == 'R' ? 1 : 14)) % 15;
			var focused = GameObject.scene.Where (g => g.name.StartsWith ("ID") && g.transform.localScale.x == 0.6f);
			Assert.Equal (new[] { "ID" + middle }, focused.Select (g => g.name));
			Assert.InRange (GameObject.Find ("ID" + middle).transform.localPosition.y, -0.001f, 0.001f);
		}
	}

	[Fact]
	public void PriceLabelShowsTheFocusedPriceOrUse () {
		Assert.Equal ("1000", Text ("KacParaT"));
		Host.Run ("click MarketSol");
		Assert.Equal ("500", Text ("KacParaT"));
		PlayerPrefs.SetInt ("ID2", 1);
		// A frame is run so that Update can refresh the label.
		Host.Run ("wait 1");
		Assert.Equal ("USE", Text ("KacParaT"));
	}

	[Fact]
	public void BuyTakesThePriceOnlyFromMorePoints () {
		PlayerPrefs.SetInt ("Puan", 1000);
		// Holding exactly the price in points is expected not to buy.
		Host.Run ("click SatSec");
		Assert.Equal (1000, PlayerPrefs.GetInt ("Puan"));
		Assert.Equal (0, PlayerPrefs.GetInt ("ID3"));
		PlayerPrefs.SetInt ("Puan", 1001);
		Host.Run ("click SatSec");
		Assert.Equal (1, PlayerPrefs.GetInt ("Puan"));
		Assert.Equal (1, PlayerPrefs.GetInt ("ID3"));
		Assert.Equal ("1", Text ("PuanT"));
	}

	[Fact]
	public void EquipMakesTheOwnedWheelTheOnlyActiveOne () {
		PlayerPrefs.SetInt ("ID3", 1);
		GameObject.Find ("CID0").GetComponent<Dondurme> ().dhızı = 100;
		Host.Run ("click SatSec");
		var wheels = GameObject.Find ("Çarklar").transform;
		// CID0 is now inactive, so it is reached through FindChild rather than Find.
		Assert.Equal (0, wheels.FindChild ("CID0").GetComponent<Dondurme> ().dhızı);
		Assert.Equal (new[] { "CID3" }, GameObject.scene.Where (g => g.name.StartsWith ("CID") && g.activeInHierarchy).Select (g => g.name));
		GameObject.Find ("CID3").GetComponent<Dondurme> ().dhızı = 100;
		Host.Run ("click SatSec");
		// Equipping the wheel already in use is expected not to reset it. The 97 is one frame's
		// fall from 100.
		Assert.Equal (97, GameObject.Find ("CID3").GetComponent<Dondurme> ().dhızı);
	}

	[Fact]
	public void MenuButtonTogglesOnlyAtRest () {
		var menu = GameObject.Find ("Menu");
		Host.Run ("click MenuButton");
		// Clicks at x -3.25 and at 0 are expected to play. At -1, between the two, nothing plays.
		menu.transform.localPosition = new Vector3 (0, 0, 0);
		Host.Run ("click MenuButton");
		menu.transform.localPosition = new Vector3 (-1, 0, 0);
		Host.Run ("click MenuButton");
		Assert.Equal (new[] { "MenuOp", "MenuClose" }, menu.GetComponent<Animator> ().played);
	}

	[Fact]
	public void RewardedAdGivesPointsByHowItEnded () {
		Host.Run ("click Extra_Point");
		Assert.Equal (new[] { "AdsAnimRev" }, GameObject.Find ("Ads").GetComponent<Animator> ().played);
		Assert.InRange (PlayerPrefs.GetInt ("Puan"), 250, 399);
		// Reset so the next two results read as 50 and then 20 more.
		PlayerPrefs.SetInt ("Puan", 0);
		Advertisement.result = ShowResult.Skipped;
		Host.Run ("click Extra_Point");
		Assert.Equal (50, PlayerPrefs.GetInt ("Puan"));
		Advertisement.result = ShowResult.Failed;
		Host.Run ("click Extra_Point");
		Assert.Equal (70, PlayerPrefs.GetInt ("Puan"));
		Advertisement.ready = false;
		Host.Run ("click Extra_Point");
		Assert.Equal (70, PlayerPrefs.GetInt ("Puan"));
	}

	[Fact]
	public void AdsAnimationPlaysAfterAboutTenThousandFrames () {
		var anim = GameObject.Find ("Ads").GetComponent<Animator> ();
		// Counting the constructor's frame, 9901 frames pass without AdsAnim, and it has played by
		// 10101.
		Host.Run ("wait 9900");
		Assert.Empty (anim.played);
		Host.Run ("wait 200");
		Assert.Equal (new[] { "AdsAnim" }, anim.played);
	}

	[Fact]
	public void FaceButtonOpensTheStudioPage () {
		Host.Run ("click Face");
		Assert.Equal ("https://www.facebook.com/examplegamestudio/", Application.openedURL);
	}
}
