/*
 * Each test builds the scene or single objects and drives frames and clicks through Host and
 * Scene.Press, then checks what the game's scripts left behind. Checks cover ad counters, the
 * games-played count, stored prefs, popup visibility, translated labels, menu windows, board
 * fields and the last blit. The constructor's Host.Reset empties objects, prefs and ad counters
 * before every test. Relaunch carries the prefs across a reset, which is how a test reaches later
 * starts of the game.
 */
using System.Globalization;
using System.Linq;
using BowlingKit;
using DartKit;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// The stand-ins' state is static: the tests run one at a time, each from empty prefs and no objects.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class GameTests
{
	public GameTests ()
	{
		Host.Reset ();
		// Application.systemLanguage reads this culture, so labels come out English unless a test
		// switches to German afterwards.
		CultureInfo.CurrentUICulture = CultureInfo.InvariantCulture;
	}

	/// <summary>
	/// First throws InvalidOperationException if no label has that object name.
	/// </summary>
	static string Label (string name) { return Scene.labels.First (l => l.gameObject.name == name).text; }

	/// <summary>
	/// Each pass counts as one more start of the game: Press copies the prefs, resets everything,
	/// writes the prefs back and launches again.
	/// </summary>
	static void Relaunch (int times = 1)
	{
		for (int i = 0; i < times; i++)
			Scene.Press ("relaunch");
	}

	[Fact]
	public void ShowAdButtonCountsGamesAndShowsAnAdPastTheCountdown ()
	{
		Scene.Launch ();
		// The new manager took Advertising's key and countdown (2) and counted one game; only the video ad showed.
		Assert.Equal ("YOUR_UNITY_ADS_APP_KEY", Advertisement.gameId);
		Assert.Equal (1, Advertisement.shown);
		Assert.Equal (2, GameManager.instance.gamesPlayed);
		// Frame clears GUI.labels first, so this is the order of GUI.Button calls in the last
		// OnGUI only.
		Assert.Equal (new[] { "Show Ad", "Test Ad", "Save" }, GUI.labels);
		// The asserted sequence runs as follows: after launch there is 1 video and gamesPlayed is
		// 2; the first press makes 2 videos; after the third press there are still 2 videos and 2
		// games; the fourth makes 3 videos, with gamesPlayed at 0.
		Scene.Press ("20,20");
		Assert.Equal (2, Advertisement.shown);
		Scene.Press ("20,20");
		Scene.Press ("20,20");
		Assert.Equal (2, GameManager.instance.gamesPlayed);
		Assert.Equal (2, Advertisement.shown);
		Scene.Press ("20,20");
		Assert.Equal (3, Advertisement.shown);
		Assert.Equal (0, GameManager.instance.gamesPlayed);
	}

	[Fact]
	public void TestAdButtonShowsAnAd ()
	{
		Scene.Launch ();
		// The test ad press adds a video but leaves gamesPlayed at 2.
		Scene.Press ("510,20");
		Assert.Equal (2, Advertisement.shown);
		Assert.Equal (2, GameManager.instance.gamesPlayed);
	}

	[Fact]
	public void SavedCountIsWhereTheNextManagerStarts ()
	{
		Scene.Launch ();
		Scene.Press ("20,20");
		// After the show-ad press, this press stores played as 0; the next start begins there and
		// counts one game, giving 1.
		Scene.Press ("250,20");
		Assert.Equal (0, PlayerPrefs.GetInt ("played"));
		Relaunch ();
		Assert.Equal (1, GameManager.instance.gamesPlayed);
	}

	[Fact]
	public void VideoShowsOnceOnLoadAndAFinishedOneGrantsThreeSkips ()
	{
		// Build without Launch, so every frame that runs is counted here.
		Scene.Build ();
		int before = Advertisement.shown;
		for (int i = 0; i < 5; i++)
			Host.Frame ();
		Assert.Equal (before + 1, Advertisement.shown);
		// Advertisement.result is still Finished after the reset, so UnityAdsHelper's handler
		// stored 3 skips.
		Assert.Equal (3, PlayerPrefs.GetInt ("SkipAds"));
		Assert.Equal (0, PlayerPrefs.GetInt ("DisplayAds", -1));
		// One more video appears once showad has been called and two frames have run.
		Scene.video.showad ();
		Host.Frame ();
		Host.Frame ();
		Assert.Equal (before + 2, Advertisement.shown);
	}

	[Fact]
	public void LoadWithSkipsLeftUsesOneAndShowsNoVideo ()
	{
		// With 2 skips stored, the first frame uses one (2 to 1) and shows no video.
		PlayerPrefs.SetInt ("SkipAds", 2);
		Scene.Build ();
		int before = Advertisement.shown;
		Host.Frame ();
		Assert.Equal (before, Advertisement.shown);
		Assert.Equal (1, PlayerPrefs.GetInt ("SkipAds"));
		Assert.Equal (101, PlayerPrefs.GetInt ("DisplayAds"));
	}

	[Fact]
	public void SkippedVideoGrantsNoSkips ()
	{
		// HandleShowResult stores SkipAds only on Finished, so a skipped video leaves the key
		// absent.
		Advertisement.result = ShowResult.Skipped;
		Scene.Launch ();
		Assert.False (PlayerPrefs.HasKey ("SkipAds"));
	}

	[Fact]
	public void BannerShowsFromTheSecondLaunchOn ()
	{
		Scene.Launch ();
		Assert.Equal (0, BannerView.shown);
		Relaunch ();
		Assert.Equal (1, BannerView.shown);
	}

	[Fact]
	public void InterstitialShowsOnceLoaded ()
	{
		Scene.Launch ();
		Host.Frame ();
		Assert.Equal (1, InterstitialAd.shown);
	}

	[Fact]
	public void AdNoticeIsHiddenOnceConfirmed ()
	{
		Scene.Launch ();
		Assert.True (Scene.notify.activeSelf);
		Scene.Press ("notify_ok");
		Assert.False (Scene.notify.activeSelf);
		Relaunch ();
		// The confirmation lives in the prefs that Relaunch keeps, so the notice stays hidden.
		Assert.False (Scene.notify.activeSelf);
	}

	[Fact]
	public void RatePromptEveryThirdStartUntilNever ()
	{
		// Launch is start 1. Start 2 shows no prompt and start 3 does; "no" hides it without
		// storing never_display. Three more starts reach start 6, where "never" stores 1, and
		// three starts after that show no prompt.
		Scene.Launch ();
		Relaunch ();
		Assert.False (Scene.rate.activeSelf);
		Relaunch ();
		Assert.True (Scene.rate.activeSelf);
		Scene.Press ("no");
		Assert.False (Scene.rate.activeSelf);
		Assert.False (PlayerPrefs.HasKey ("never_display"));
		Relaunch (3);
		Scene.Press ("never");
		Assert.Equal (1, PlayerPrefs.GetInt ("never_display"));
		Relaunch (3);
		Assert.False (Scene.rate.activeSelf);
	}

	[Fact]
	public void RateYesOpensTheStorePage ()
	{
		// Press clicks only objects that GameObject.Find sees as active, so this count has to
		// bring the popup up on this launch for "yes" to reach it.
		PlayerPrefs.SetInt ("StartGameTotal", 3);
		Scene.Launch ();
		Scene.Press ("yes");
		Assert.Equal ("market://details?id=example.dartgame", Application.openedURL);
		Assert.Equal (1, PlayerPrefs.GetInt ("never_display"));
		Assert.False (Scene.rate.activeSelf);
	}

	[Fact]
	public void LabelsAreEnglishElsewhere ()
	{
		Scene.Launch ();
		Assert.Equal ("Quit", Label ("lbl_quit"));
		Assert.Equal ("Yes", Label ("lbl_yes"));
	}

	[Fact]
	public void LabelsAndTogglesAreGermanOnAGermanSystem ()
	{
		// The German UI culture makes Application.systemLanguage report German.
		CultureInfo.CurrentUICulture = new CultureInfo ("de-DE");
		Scene.Launch ();
		Assert.Equal ("Beenden", Label ("lbl_quit"));
		Assert.Equal ("Ja", Label ("lbl_yes"));
		// The options window was hidden when the labels were translated.
		Assert.Equal ("Zurück", Label ("lbl_back"));
		Scene.Press ("btn_options");
		// AI goes from its default 1 to 2 ("Schwer"); Enemy goes from its default 0 to 1 ("KI").
		Scene.Press ("btn_ai");
		Scene.Press ("btn_enemy");
		Assert.Equal ("KI Schwer", Label ("lbl_ai"));
		Assert.Equal ("Spieler 2: KI", Label ("lbl_enemy"));
	}

	[Fact]
	public void MenuButtonsSwitchWindows ()
	{
		Scene.Launch ();
		Assert.False (Scene.options.activeInHierarchy);
		Scene.Press ("btn_options");
		Assert.True (Scene.options.activeInHierarchy);
		Assert.False (Scene.menu.activeInHierarchy);
		Scene.Press ("btn_back");
		Assert.True (Scene.menu.activeInHierarchy);
		Assert.False (Scene.options.activeInHierarchy);
	}

	[Fact]
	public void WindowUnderTheHiddenParentStaysHidden ()
	{
		// Next is a child of Parent, and activeInHierarchy requires the parent to be active too.
		GameObject parent = new GameObject ("Parent"), next = new GameObject ("Next");
		next.transform.parent = parent.transform;
		MenuHelper helper = parent.AddComponent<MenuHelper> ();
		helper.Parent = parent;
		helper.NextWindow = next;
		helper.ToggleMenu ();
		Assert.False (next.activeInHierarchy);
	}

	[Fact]
	public void QuitButtonAsksToQuit ()
	{
		Scene.Launch ();
		Scene.Press ("btn_quit");
		Assert.True (Application.quitRequested);
	}

	[Fact]
	public void AIToggleStepsThroughTheLevels ()
	{
		Scene.Launch ();
		Scene.Press ("btn_options");
		// Each press stores (level + 1) % 3: 1 to 2 is Hard, 2 to 0 is Easy, 0 to 1 is Normal
		// again.
		Assert.Equal ("KI Normal", Label ("lbl_ai"));
		Scene.Press ("btn_ai");
		Assert.Equal ("KI Hard", Label ("lbl_ai"));
		Scene.Press ("btn_ai");
		Assert.Equal ("KI Easy", Label ("lbl_ai"));
		Assert.Equal (0, PlayerPrefs.GetInt ("AIDifficultyX", -1));
		Scene.Press ("btn_ai");
		Assert.Equal ("KI Normal", Label ("lbl_ai"));
	}

	[Fact]
	public void PlayerToggleStepsThroughTheOpponents ()
	{
		Scene.Launch ();
		Scene.Press ("btn_options");
		// Enemy steps 0 to 1 to 2 (Human), then (2 + 1) % 3 gives 0 (None).
		Assert.Equal ("Player 2: None", Label ("lbl_enemy"));
		Scene.Press ("btn_enemy");
		Scene.Press ("btn_enemy");
		Assert.Equal ("Player 2: Human", Label ("lbl_enemy"));
		Assert.Equal (2, PlayerPrefs.GetInt ("Enemy"));
		Scene.Press ("btn_enemy");
		Assert.Equal ("Player 2: None", Label ("lbl_enemy"));
	}

	[Fact]
	public void MenuButtonReportsItsNameAndUnknownNamesChangeNothing ()
	{
		Scene.Launch ();
		var before = PlayerPrefs.stored.ToList ();
		// buttonPress ignores the name btn_start. A ButtonHelperMain on an object named btn_enemy
		// steps Enemy from 0 to 1, so the click goes by the object's name.
		Scene.Press ("btn_start");
		Assert.Equal (before, PlayerPrefs.stored.ToList ());
		new GameObject ("btn_enemy").AddComponent<ButtonHelperMain> ().Click ();
		Assert.Equal (1, PlayerPrefs.GetInt ("Enemy"));
	}

	static Vector3 MeshCentre (string field)
	{
		// Scene.Field gives each mesh two vertices at z 0, so their midpoint equals the centre
		// BoxCollider computes from the mesh bounds.
		Vector3[] v = GameObject.Find (field).GetComponent<MeshFilter> ().mesh.vertices;
		return new Vector3 ((v [0].x + v [1].x) / 2, (v [0].y + v [1].y) / 2, 0);
	}

	[Fact]
	public void BoardGivesTheTripleFieldCentres ()
	{
		Scene.Launch ();
		Assert.Equal (MeshCentre ("T20"), Scene.board.getFieldPosition (20));
		Assert.Equal (MeshCentre ("T1"), Scene.board.getFieldPosition (1));
		DartField bull = GameObject.Find ("D25").GetComponent<DartField> (), single = GameObject.Find ("S7").GetComponent<DartField> ();
		Assert.Equal (DartField.FieldType.DOUBLE, bull.fieldType);
		// "D25" parses as DOUBLE with 25 × 2 = 50; "S7" parses as SINGLE with 7 × 1 = 7.
		Assert.Equal (50, bull.score);
		Assert.Equal (DartField.FieldType.SINGLE, single.fieldType);
		Assert.Equal (7, single.score);
	}

	[Fact]
	public void StartSoundPlaysAndNoAudioSourceIsNoError ()
	{
		Scene.Launch ();
		Assert.True (Scene.sound.isPlaying);
		// This object has no AudioSource, so its audio property gives null; the frame must still
		// run without throwing.
		new GameObject ("silent").AddComponent<PlayOnStart> ();
		Host.Frame ();
	}

	[Fact]
	public void ColourCorrectionBlitsThroughTheRamp ()
	{
		Scene.Launch ();
		ColorCorrectionEffect effect = Scene.camera.GetComponent<ColorCorrectionEffect> ();
		// The ramp is replaced after launch, and the blit must carry the new one.
		effect.textureRamp = new Texture ("other ramp");
		Scene.Render ();
		// These are the texture names Scene.Render passes to OnRenderImage.
		Assert.Equal ("frame", Graphics.lastBlit.Item1.ToString ());
		Assert.Equal ("screen", Graphics.lastBlit.Item2.ToString ());
		Assert.Same (effect.textureRamp, Graphics.lastBlit.Item3.GetTexture ("_RampTex"));
	}
}
