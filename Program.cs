/*
 * Registers a scene builder under "Jaltelio", loads it, then reads console lines until input ends,
 * turning each into engine frames, a message sent to an object, or a status line. An exception
 * from any command is logged by type name and message, and the next line still runs. The builder
 * relies on Add reusing objects by name, so repeated Adds stack components on one object.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

// The host's part: builds the scene "Jaltelio", runs its frames and passes it the typed commands.
public class Program {

	public static void Main () {
		Load ();
		for (string line; (line = Console.ReadLine ()) != null;) {
			try {
				Run (line);
			} catch (Exception e) {
				Debug.Log (e.GetType ().Name + ": " + e.Message);
			}
		}
	}

	public static void Load () {
		SceneManager.scenes["Jaltelio"] = Jaltelio;
		SceneManager.LoadScene ("Jaltelio");
	}

	public static void Run (string line) {
		// A blank line leaves no words, so words[0] throws and Main logs the error.
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		// wait runs 0.02-second frames while over 0.01 remains: "wait 1" gives 50 frames, "wait
		// 0.1" five; the margin absorbs float rounding.
		if (words[0] == "wait")
			for (float t = float.Parse (words[1]); t > 0.01f; t -= 0.02f) Engine.Frame (0.02f);
		else if (words[0] == "touch") {
			// Frame resets touchCount to 0 at its end, so a touch lasts exactly one frame.
			Input.touchCount = 1;
			Engine.Frame (0.02f);
		} else if (words[0] == "send")
			Find (words[1]).SendMessage (words[2], words.Length > 3 ? Find (words[3]).GetComponent<Collider2D> () : null);
		else if (words[0] == "show") {
			GameObject o = Find (words[1]);
			Rigidbody2D body = o.GetComponent<Rigidbody2D> ();
			string text = o.GetComponent<Text> ()?.text ?? o.GetComponent<TextMesh> ()?.text;
			Debug.Log (o.name + (o.activeSelf ? " shown" : " hidden") + " at " + o.transform.position
				+ (body == null ? "" : " velocity " + body.velocity + (body.isKinematic ? " kinematic" : ""))
				+ (text == null ? "" : " text " + text));
		} else
			throw new ArgumentException ("unknown command " + words[0]);
	}

	// Hidden objects too.
	static GameObject Find (string name) => Engine.objects.Find (o => o.name == name) ?? throw new ArgumentException ("no object " + name);

	static T Add<T> (string name) where T : Component, new () {
		// Hidden objects count too; a missing name makes a new GameObject, which adds itself to
		// the scene.
		return (Engine.objects.Find (o => o.name == name) ?? new GameObject (name)).AddComponent<T> ();
	}

	// A prefab is kept out of the scene and only copied.
	static GameObject Prefab (string name, string tag) {
		// Both Adds must run before the removal, or the second would find no object and make a
		// separate one.
		Add<Collider2D> (name).gameObject.tag = tag;
		GameObject prefab = Add<Rigidbody2D> (name).gameObject;
		Engine.objects.Remove (prefab);
		return prefab;
	}

	static void Jaltelio () {
		Text score = Add<Text> ("Score");
		score.text = "0";
		Add<Mannnnnnr> ("LosePanel").gameObject.SetActive (false);
		Add<ControlePlay> ("Play").Mnnnnnnnnnnnnnnnnr = new GameObject ("StartPanel");
		Add<Rigidbody2D> ("frame-1").isKinematic = true;
		Add<Collider2D> ("frame-1");
		Add<AudioSource> ("frame-1");
		Add<Collider2D> ("Ground");
		Add<AudioSource> ("Ground");
		vxcv lose = Add<vxcv> ("Ground");
		lose.Dove = Find ("frame-1");
		lose.mnnn = Find ("LosePanel");
		lose.mn = score;
		lose.Ralvanix = Add<Text> ("TopScore");
		Flappy flappy = Add<Flappy> ("frame-1");
		flappy.xcvxc = Find ("Ground");
		flappy.TextJaltelio = score;
		// Prefab ("Cloud", ...) later adds to this same object, so the iNSTA component goes with
		// the prefab and its copies.
		Add<iNSTA> ("Cloud").pipeVelocity = new Vector2 (-2, 0);
		Jaltelio spawner = Add<Jaltelio> ("liquidWaterTop");
		// Frame skips disabled scripts, so the spawner neither starts nor updates until something
		// enables it.
		spawner.enabled = false;
		spawner.cloud = Prefab ("Cloud", "Mnn");
		spawner.seed = Prefab ("Seed", "Finish");
		spawner.cvbcvb = Find ("Ground");
		Add<Rigidbody2D> ("Drifter");
		Add<Instanshiate> ("Drifter");
		Add<TextMesh> ("Arabic3D");
		Add<Fix3dTextCS> ("Arabic3D").text = "سلام 3";
		Add<Text> ("ArabicText");
		Add<FixGUITextCS> ("ArabicText").text = "كَلام 12";
		Add<Text> ("ArabicExample");
		Add<SetArabicTextExample> ("ArabicExample").text = "أهلا 2026";
		Add<AdmobVNTIS> ("Banner");
		Add<AdmobVNTIS_Interstitial> ("Interstitial");
		Add<clickToShowBanner> ("ShowBanner");
		Add<clickToHideBanner> ("HideBanner");
		Add<clickToShowMargin> ("Margin");
		Add<clickToShowMarginAndThenAlign> ("MarginAndAlign");
		Add<clickToShowRules> ("Rules");
		Add<clicktoloadinterstitial> ("LoadInterstitial");
	}
}
