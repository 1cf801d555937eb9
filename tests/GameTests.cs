/*
 * Tests the game's scripts against the engine classes in this project. Each test builds its own
 * objects, sends Awake, Start or Update by hand, and checks what reached Social.reports, the shop
 * label, the Render folder, Object.live or the quit counter. The constructor resets the shared
 * statics and prefs so each test starts signed out, with no loaded ad and no fade running.
 * Parallel runs are turned off because all tests share these statics, PlayerPrefs and the Render
 * folder.
 */
using System.IO;
using System.Linq;
using BigGustave;
using StartApp;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class GameTests {

	/// <summary>
	/// Counts Application.Quit calls. It is hooked once in the static constructor, so new test
	/// instances don't add more handlers, and it is zeroed before each test.
	/// </summary>
	static int quits;

	static GameTests () {
		Application.quitting += () => quits++;
	}

	/// <summary>
	/// xUnit makes a new instance for each test, so this reset runs before every test.
	/// </summary>
	public GameTests () {
		PlayerPrefs.DeleteAll ();
		Social.reports.Clear ();
		GPSManager.ISENTERGPS = false;
		StartAppWrapper.adLoaded = false;
		FadeController.isClose = true;
		PreLoadSceneController.idLevel = 0;
		PreLoadSceneController.idStage = 0;
		GameParametrs.DIFFICULT = 0;
		quits = 0;
	}

	static void SignIn () {
		// No engine runs Start here, so it is sent by hand; the tests treat the player as signed
		// in only after this call.
		new GameObject ("GPS").AddComponent<GPSManager> ().gameObject.SendMessage ("Start");
	}

	/// <summary>
	/// Builds each expected report from the shared prefix, the given ending and progress 100; for
	/// example, "BQ" becomes the prefix plus "BQ 100".
	/// </summary>
	static string[] Achievements (params string[] ends) {
		return ends.Select (end => "CgkI3rTBrY0eEAIQ" + end + " 100").ToArray ();
	}

	/// <summary>
	/// Returns only the reports made for this stage and then clears the list, so the next call's
	/// assertion sees only its own reports.
	/// </summary>
	static string[] FinishStage (int level, int stage, int difficulty) {
		PreLoadSceneController.idLevel = level;
		PreLoadSceneController.idStage = stage;
		GameParametrs.DIFFICULT = difficulty;
		GPSManager.UnlockAchivements ();
		string[] reported = Social.reports.ToArray ();
		Social.reports.Clear ();
		return reported;
	}

	static StartAppBackPlugin Menu () {
		GameObject menu = new GameObject ("Menu");
		StartAppBackPlugin back = menu.AddComponent<StartAppBackPlugin> ();
		back.canvas = menu.AddComponent<Animator> ();
		back.rewardPanel = new GameObject ("RewardPanel");
		back.rewardPanel.SetActive (false);
		menu.SendMessage ("Start");
		return back;
	}

	/// <summary>
	/// The key counts as released for this one Update and is reset afterwards, so later Updates see
	/// no key.
	/// </summary>
	static void Escape (StartAppBackPlugin back) {
		Input.keyUp = KeyCode.Escape;
		back.gameObject.SendMessage ("Update");
		Input.keyUp = KeyCode.None;
	}

	[Fact]
	public void AchievementsFollowStageDifficultyAndTower () {
		SignIn ();
		Assert.Equal (Achievements ("BQ", "GA", "IA", "IQ"), FinishStage (6, 2, -1));
		Assert.Equal (Achievements ("BQ", "Dw", "AQ"), FinishStage (0, 1, 1));
		GPSManager.TowerMagazine (0);
		GPSManager.TowerMagazine (1);
		GPSManager.TowerMagazine (2);
		GPSManager.MagazineMaxBonus ();
		GPSManager.UnlockUnrealLevelDifficulty ();
		GPSManager.UnlockBonusBtnAchivements ();
		Assert.Equal (Achievements ("DQ", "Dg", "EQ", "GQ", "BA"), Social.reports);
	}

	[Fact]
	public void ScoresGoToTheBoardOfTheirLevelAndStage () {
		SignIn ();
		PrefManager.SetPref (string.Format (PrefManager.LevelStageScore, 2, 2), 700);
		PreLoadSceneController.idLevel = 2;
		PreLoadSceneController.idStage = 2;
		GPSManager.ReportScores ();
		PreLoadSceneController.idLevel = 0;
		// Level 0 stage 2 has no stored score, and the assertion below shows that this call adds
		// nothing.
		GPSManager.ReportScores ();
		// The key takes the level first: level 1 stage 0 is not level 0 stage 1.
		PrefManager.SetPref (string.Format (PrefManager.LevelStageScore, 1, 0), 300);
		PreLoadSceneController.idLevel = 1;
		PreLoadSceneController.idStage = 0;
		GPSManager.ReportScores ();
		GPSManager.ReportToRewardTable (5);
		Assert.Equal (new[] { "CgkI3rTBrY0eEAIQDA 700", "CgkI3rTBrY0eEAIQCA 300", "CgkI3rTBrY0eEAIQIw 5" }, Social.reports);
	}

	[Fact]
	public void SignedOutNothingIsReportedButSessionsAreCounted () {
		GPSManager.UnlockAchivements ();
		GPSManager.ReportScores ();
		GPSManager.ReportToRewardTable (5);
		GPSManager.TowerMagazine (0);
		GPSManager.MagazineMaxBonus ();
		GPSManager.UnlockUnrealLevelDifficulty ();
		GPSManager.UnlockBonusBtnAchivements ();
		GPSManager.ReportToVisitTable ();
		GPSManager.ReportToVisitTable ();
		Assert.Empty (Social.reports);
		SignIn ();
		GPSManager.ReportToVisitTable ();
		// Only the visit after sign-in is reported, but its value is 3, so the two signed-out
		// visits were still counted.
		Assert.Equal (new[] { "CgkI3rTBrY0eEAIQIg 3" }, Social.reports);
	}

	[Fact]
	public void CaptureWritesAPngOfTheCameraSizeEachFrameAndFreesItsTextures () {
		if (Directory.Exists ("Render")) {
			Directory.Delete ("Render", true);
		}
		GameObject view = new GameObject ("Camera");
		Camera camera = view.AddComponent<Camera> ();
		camera.pixelWidth = 4;
		camera.pixelHeight = 3;
		Screenshoot screen = view.AddComponent<Screenshoot> ();
		// With no Render folder the write fails, and the camera still goes back to the screen.
		Assert.Throws<DirectoryNotFoundException> (screen.makeScreen);
		Assert.Null (camera.targetTexture);
		Assert.Null (RenderTexture.active);
		Assert.Empty (Object.live);
		Directory.CreateDirectory ("Render");
		// Each Update writes one PNG, numbered from 0, and frees both textures before the next
		// frame.
		view.SendMessage ("Update");
		view.SendMessage ("Update");
		Assert.Empty (Object.live);
		Assert.Equal (new[] { "r_0.png", "r_1.png" }, Directory.GetFiles ("Render").Select (Path.GetFileName).Order ());
		foreach (string file in Directory.GetFiles ("Render")) {
			Png png = Png.Open (file);
			Assert.Equal ((4, 3), (png.Width, png.Height));
		}
	}

	[Fact]
	public void AdRewardsAddMoneyAndRefreshTheShop () {
		GameObject shop = new GameObject ("Shop");
		MagazineController magazine = shop.AddComponent<MagazineController> ();
		magazine.moneyText = shop.AddComponent<Text> ();
		shop.SendMessage ("Awake");
		// Traced from an empty purse: the video ad gives 10, a click adds 50 and a completed video
		// adds 50, which gives 110.
		StartAPPAdShow.ShowVideoAd ();
		Assert.Equal ("10", magazine.moneyText.text);
		new AdDisplayListenerImplementation ().adClicked ();
		Assert.Equal ("60", magazine.moneyText.text);
		new VideoListenerImplementation ().onVideoCompleted ();
		Assert.Equal ("110", magazine.moneyText.text);
	}

	[Fact]
	public void BackShowsTheLoadedExitAdThenQuits () {
		StartAppBackPlugin back = Menu ();
		Assert.True (StartAppWrapper.adLoaded);
		Escape (back);
		Assert.False (StartAppWrapper.adLoaded);
		// The one quit comes with the exit ad, which also uses up the loaded ad.
		Assert.Equal (1, quits);
	}

	[Fact]
	public void WithNoAdsBoughtNoAdLoadsAndBackQuitsAtOnce () {
		PrefManager.SetPref (PrefManager.NoAD, 1);
		StartAppBackPlugin back = Menu ();
		Assert.False (StartAppWrapper.adLoaded);
		Escape (back);
		back.ExitApp ();
		// Two quits: Escape quits at once with no ad loaded, and ExitApp quits again.
		Assert.Equal (2, quits);
	}

	[Fact]
	public void BackIsIgnoredWhileAPanelIsShownOrAFadeRuns () {
		// Each pass builds a new menu with one blocker set, and quits is zeroed at the end so each
		// pass is counted alone.
		foreach (string shown in new[] { "ShowSettings", "ShowAuthors", "RewardPanel", "Fade" }) {
			StartAppBackPlugin back = Menu ();
			back.canvas.SetBool (shown, true);
			back.rewardPanel.SetActive (shown == "RewardPanel");
			// isClose false means a fade is running.
			FadeController.isClose = shown != "Fade";
			Escape (back);
			back.ExitApp ();
			// ExitApp does not look at the reward panel.
			Assert.Equal (shown == "RewardPanel" ? 1 : 0, quits);
			quits = 0;
		}
	}
}
