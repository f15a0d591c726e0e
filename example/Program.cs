// The start: does the engine's part for the game's scripts. It builds one scene in code, runs a
// few frames, clicks the buttons named on the command line, a frame after each, and prints what
// the scripts did. Usage: dotnet run --project example -- [button name | x,y] ...
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using BowlingKit;
using DartKit;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public static class Scene
{
	/// <summary>What each uGUI button's OnClick calls, by the button's object name.</summary>
	public static readonly Dictionary<string, Action> buttons = new Dictionary<string, Action> ();
	public static readonly List<Text> labels = new List<Text> ();
	public static GameObject menu, options, rate, notify, camera;
	public static DisplayAd video;
	public static DartBoard board;
	public static AudioSource sound;

	static GameObject Make (string name, GameObject parent)
	{
		GameObject go = new GameObject (name);
		if (parent != null)
			go.transform.parent = parent.transform;
		return go;
	}

	static Text Label (string name, GameObject parent)
	{
		Text text = Make (name, parent).AddComponent<Text> ();
		text.text = name;
		labels.Add (text);
		return text;
	}

	static T Button<T> (string name, GameObject parent, Func<T, Action> onClick) where T : Component, new()
	{
		T script = Make (name, parent).AddComponent<T> ();
		buttons [name] = onClick (script);
		return script;
	}

	static void Choice (HelperButton popup, string action, string label)
	{
		Label (label, Make (action, popup.gameObject));
		buttons [action] = () => popup.Action (action);
	}

	public static void Build ()
	{
		buttons.Clear ();
		labels.Clear ();
		Make ("Translator", null).AddComponent<TranslateHelper> ();

		GameObject ads = Make ("Ads", null);
		ads.AddComponent<Advertising> ();
		video = ads.AddComponent<DisplayAd> ();
		video.ShowOnEnd = true;
		ads.AddComponent<DisplayBanner> ();
		ads.AddComponent<DisplayIntersial> ();

		menu = Make ("MainMenu", null);
		options = Make ("Options", null);
		Label ("lbl_options", menu);
		Label ("lbl_quit", menu);
		MenuHelper open = Button<MenuHelper> ("btn_options", menu, m => m.ToggleMenu);
		open.NextWindow = options;
		open.Parent = menu;
		Button<QuitGame> ("btn_quit", menu, q => q.Quit);
		Button<ButtonHelperMain> ("btn_start", menu, b => b.Click);

		Label ("lbl_back", options);
		MenuHelper back = Button<MenuHelper> ("btn_back", options, m => m.ToggleMenu);
		back.NextWindow = menu;
		back.Parent = options;
		Button<AIToggle> ("btn_ai", options, t => t.Toggle).myText = Label ("lbl_ai", options);
		Button<PlayerToggle> ("btn_enemy", options, t => t.Toggle).myText = Label ("lbl_enemy", options);
		options.SetActive (false);

		rate = Make ("RatePopup", null);
		rate.AddComponent<RateMe> ();
		Label ("lbl_rate_our_game", rate);
		HelperButton rateChoices = rate.AddComponent<HelperButton> ();
		Choice (rateChoices, "yes", "lbl_yes");
		Choice (rateChoices, "no", "lbl_no");
		Choice (rateChoices, "never", "lbl_never");
		notify = Make ("AdNotice", null);
		notify.AddComponent<NotifyAd> ();
		Label ("lbl_notify_ad", notify);
		Choice (notify.AddComponent<HelperButton> (), "notify_ok", "lbl_ok");

		// Fields clockwise from 20 at the top; each mesh is a short line across its ring.
		board = Make ("DartBoard", null).AddComponent<DartBoard> ();
		int[] numbers = { 20, 1, 18, 4, 13, 6, 10, 15, 2, 17, 3, 19, 7, 16, 8, 11, 14, 9, 12, 5 };
		for (int k = 0; k < numbers.Length; k++)
			foreach (var ring in new[] { Tuple.Create ("T", 6f), Tuple.Create ("S", 8f), Tuple.Create ("D", 10f) })
				Field (ring.Item1 + numbers [k], k * Math.PI / 10, ring.Item2);
		Field ("S25", 0, 0);
		Field ("D25", 0, 0);

		GameObject speaker = Make ("StartSound", null);
		sound = speaker.AddComponent<AudioSource> ();
		speaker.AddComponent<PlayOnStart> ();

		camera = Make ("Camera", null);
		camera.AddComponent<ColorCorrectionEffect> ().textureRamp = new Texture ("ramp");
	}

	static void Field (string name, double angle, float radius)
	{
		float x = (float)Math.Sin (angle), y = (float)Math.Cos (angle);
		Make (name, board.gameObject).AddComponent<MeshFilter> ().mesh = new Mesh {
			vertices = new[] { new Vector3 (x * (radius - 1), y * (radius - 1), 0), new Vector3 (x * (radius + 1), y * (radius + 1), 0) }
		};
	}

	/// <summary>Renders one frame through the camera's image effect.</summary>
	public static void Render ()
	{
		camera.SendMessage ("OnRenderImage", new RenderTexture ("frame"), new RenderTexture ("screen"));
	}

	/// <summary>Builds the scene and runs the first frames, as a launch of the game does.</summary>
	public static void Launch ()
	{
		Build ();
		for (int frame = 0; frame < 3; frame++)
			Host.Frame ();
		Render ();
	}

	/// <summary>
	/// Clicks a uGUI button by its object name, or the on-screen GUI at "x,y"; then a frame.
	/// "relaunch" quits and starts the game again with the stored settings kept.
	/// </summary>
	public static void Press (string button)
	{
		string[] xy = button.Split (',');
		Action click;
		if (button == "relaunch") {
			var kept = PlayerPrefs.stored.ToList ();
			Host.Reset ();
			kept.ForEach (p => PlayerPrefs.SetInt (p.Key, p.Value));
			Launch ();
		} else if (xy.Length == 2)
			Host.Click (float.Parse (xy [0], CultureInfo.InvariantCulture), float.Parse (xy [1], CultureInfo.InvariantCulture));
		else if (GameObject.Find (button) != null && buttons.TryGetValue (button, out click)) {
			click ();
			Host.Frame ();
		} else
			Console.WriteLine (button + ": no such button shown");
	}

	public static void Print ()
	{
		foreach (Text label in labels)
			Console.WriteLine ("label " + label.gameObject.name + ": " + label.text.Replace ("\n", " "));
		Console.WriteLine ("GUI buttons: " + string.Join (" | ", GUI.labels));
		Console.WriteLine ("shown: main menu " + menu.activeInHierarchy + ", options " + options.activeInHierarchy
			+ ", rate popup " + rate.activeInHierarchy + ", ad notice " + notify.activeInHierarchy);
		Console.WriteLine ("ads shown: video " + Advertisement.shown + ", banner " + BannerView.shown + ", interstitial " + InterstitialAd.shown);
		Console.WriteLine ("games played: " + GameManager.instance.gamesPlayed);
		Console.WriteLine ("URL opened: " + (Application.openedURL ?? "none") + "; quit asked: " + Application.quitRequested);
		Console.WriteLine ("settings: " + string.Join (", ", PlayerPrefs.stored.Select (p => p.Key + "=" + p.Value)));
		Console.WriteLine ("triple 20 at " + board.getFieldPosition (20) + "; start sound playing: " + sound.isPlaying);
		var blit = Graphics.lastBlit;
		Console.WriteLine (blit == null ? "no blit" : "last blit: " + blit.Item1 + " -> " + blit.Item2 + " with _RampTex " + blit.Item3.GetTexture ("_RampTex"));
	}

	public static void Main (string[] args)
	{
		Launch ();
		foreach (string button in args)
			Press (button);
		Print ();
	}
}
