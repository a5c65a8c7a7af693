/*
 * xUnit tests drive the scene through Program.Run's text commands and check Engine.objects and the
 * captured console output. Each test's constructor sends output to a fresh writer, resets the
 * stored "Mnnnnn" value and reloads the scene; engine state is static, hence no parallel runs. Run
 * clears the capture first, so it returns only its own commands' log.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One scene: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class SceneTests {

	StringWriter output = new StringWriter ();

	public SceneTests () {
		Console.SetOut (output);
		// PlayerPrefs keeps values in a static dictionary for the whole test run, so this key must
		// be reset before each load.
		PlayerPrefs.SetInt ("Mnnnnn", 0);
		Program.Load ();
	}

	/// <summary>
	/// Unlike Program's Find, a missing name gives null rather than throwing; hidden objects are
	/// still found, as the StartPanel checks need.
	/// </summary>
	static GameObject Find (string name) => Engine.objects.Find (o => o.name == name);

	/// <summary>
	/// Matches by prefix, so clones count; prefabs are outside the scene, so Count ("Cloud") sees
	/// only copies, while Count ("Drifter") includes the original.
	/// </summary>
	static int Count (string name) => Engine.objects.Count (o => o.name.StartsWith (name));

	static string Text (string name) => Find (name).GetComponent<Text> ().text;

	static Rigidbody2D Body (string name) => Find (name).GetComponent<Rigidbody2D> ();

	string Run (params string[] lines) {
		output.GetStringBuilder ().Clear ();
		foreach (string line in lines) Program.Run (line);
		return output.ToString ();
	}

	[Fact]
	public void StartReadsCommandsAndGoesOnAfterAnError () {
		Console.SetIn (new StringReader ("send Nobody OnMouseDown\nshow Score\n"));
		Program.Main ();
		// StringReader gives null after its last line, which ends Main's loop; the bad name is
		// logged and the show command still runs.
		Assert.Equal ("ArgumentException: no object Nobody\nScore shown at Vector3 { x = 0, y = 0, z = 0 } text 0\n", output.ToString ());
	}

	[Fact]
	public void StartingARoundHidesThePanelStartsTheSpawnerAndLetsTheDoveFall () {
		Run ("send Play startGameReady");
		Assert.False (Find ("StartPanel").activeSelf);
		Assert.True (Find ("liquidWaterTop").GetComponent<Jaltelio> ().enabled);
		Assert.False (Body ("frame-1").isKinematic);
	}

	[Fact]
	public void CloudsAndSeedsComeUntilALoss () {
		Run ("send Play startGameReady", "wait 1");
		Assert.Equal (2, Count ("Cloud"));
		Assert.Equal (8, Find ("Cloud(Clone)").transform.position.x);
		Assert.InRange (Find ("Cloud(Clone)").transform.position.y, -1.4f, 1f);
		Assert.Equal (new Vector2 (-2, 0), Body ("Cloud(Clone)").velocity);
		Assert.Equal (new Vector3 (5.61f, 3.52f, 0), Find ("Seed(Clone)").transform.position);
		Run ("send Ground OnTriggerEnter2D Seed(Clone)", "wait 4");
		Assert.Equal (2, Count ("Cloud"));
	}

	[Fact]
	public void ATouchLiftsTheDoveUntilALoss () {
		Run ("touch");
		Assert.Equal (new Vector2 (0, 5), Body ("frame-1").velocity);
		Run ("send Play startGameReady", "wait 0.1", "send Ground OnTriggerEnter2D Seed(Clone)");
		// Zeroing the velocity first means only a lift from the next touch could make the check
		// fail.
		Body ("frame-1").velocity = new Vector2 ();
		Run ("touch");
		Assert.Equal (new Vector2 (), Body ("frame-1").velocity);
	}

	[Fact]
	public void EatingASeedScoresAndAnotherTagIsLeftAlone () {
		Run ("send Play startGameReady", "wait 0.1");
		// Clones keep their prefab's tag, so the Cloud copy arrives tagged Mnn rather than Finish
		// and stays in place.
		Assert.Equal ("sadasd\nframe-1: sound plays\n", Run ("send frame-1 OnTriggerEnter2D Seed(Clone)", "send frame-1 OnTriggerEnter2D Cloud(Clone)"));
		Assert.Equal (0, Count ("Seed"));
		Assert.Equal (1, Count ("Cloud"));
		Assert.Equal ("1", Text ("Score"));
		Run ("wait 4", "send frame-1 OnTriggerEnter2D Seed(Clone)");
		Assert.Equal ("2", Text ("Score"));
	}

	[Fact]
	public void ALossCountsOnceAndStoresTheBest () {
		Run ("send Play startGameReady", "wait 0.1", "send frame-1 OnTriggerEnter2D Seed(Clone)", "wait 4");
		// Three hits, one sound: the loss is handled only once.
		Assert.Equal ("Ground: sound plays\n", Run ("send Ground OnTriggerEnter2D Seed(Clone)", "send Ground OnTriggerEnter2D Seed(Clone)", "send Ground OnTriggerEnter2D Cloud(Clone)"));
		Assert.True (Find ("LosePanel").activeSelf);
		Assert.Equal (" Top Score: 1", Text ("TopScore"));
		Assert.Equal (8, Count ("Cloud"));
	}

	[Fact]
	public void TheLosePanelRestartsTheRoundKeepingTheBestAndOpensTheStorePage () {
		Run ("send Play startGameReady", "wait 0.1", "send frame-1 OnTriggerEnter2D Seed(Clone)", "wait 4", "send Ground OnTriggerEnter2D Seed(Clone)", "send LosePanel mnnn");
		Assert.Equal ("0", Text ("Score"));
		Assert.True (Find ("StartPanel").activeSelf);
		Run ("send Play startGameReady", "wait 0.1", "send Ground OnTriggerEnter2D Seed(Clone)");
		Assert.Equal ("Top Score:1", Text ("TopScore"));
		Assert.Equal ("OpenURL https://play.google.com/store/apps/details?id=com.example.dovehungry\n", Run ("send LosePanel xvvxv"));
	}

	[Fact]
	public void TheDrifterMovesLeftAndIsCopiedEachSecond () {
		Run ("wait 1.1");
		Assert.Equal (new Vector2 (-1, 0), Body ("Drifter").velocity);
		Assert.Equal (new Vector3 (6.22f, 2.75f, 0), Find ("Drifter(Clone)").transform.position);
		Run ("wait 1");
		// The original plus one copy per elapsed second, after 2.1 seconds in all.
		Assert.Equal (3, Count ("Drifter"));
	}

	[Fact]
	public void ArabicTextIsJoinedAndLaidOutForDisplay () {
		// The constructor's scene load already ran one frame, so the laid-out text is in place
		// without any command.
		Assert.Equal ("\u0663 \uFEE1\uFEFC\uFEB3", Find ("Arabic3D").GetComponent<TextMesh> ().text);
		Assert.Equal ("\u0661\u0662 \uFEE1\uFEFC\uFEDB\u064E", Text ("ArabicText"));
	}

	[Fact]
	public void TheArabicExampleSetsItsText () {
		Assert.Equal ("\u0662\u0660\u0662\u0666 \uFEFC\uFEEB\uFE83", Text ("ArabicExample"));
	}

	[Fact]
	public void TheBannerButtonsCallTheBannerThenToast () {
		string log = Run ("send ShowBanner OnMouseDown", "send HideBanner OnMouseDown", "send Margin OnMouseDown", "send MarginAndAlign OnMouseDown", "send Rules OnMouseDown");
		// Contains is used because each click logs more than the checked piece; the new
		// admob.admob lines come from the AndroidJavaObject stub's constructor.
		foreach (string line in new[] { "shown\nnew admob.admob(You've just clicked showBanner, 0)", "hidden\n", "margins 0.3 0.3\n",
			"margins 0.1 0\nAdmobVNTIS: rules ALIGN_PARENT_BOTTOM\n", "rules ALIGN_PARENT_LEFT CENTER_VERTICAL\nnew admob.admob(You've just clicked rules, 0)" })
			Assert.Contains (line, log);
	}

	[Fact]
	public void TheInterstitialToastsWhenItOpens () {
		// The interstitial stub raises OnAdOpened inside the show call, so the toast line follows
		// in the same Run.
		Assert.Equal ("AdmobVNTIS_Interstitial: ad shown\nnew admob.admob(this text show when AdOpened, 1)\n", Run ("send LoadInterstitial OnMouseDown"));
	}
}
