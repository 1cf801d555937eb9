using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the engine's part: builds the scene, sends Awake and Start, makes the calls that the rest
/// of the game makes at the end of a stage, then runs frames until the game quits.
/// </summary>
class Program {

	// Arguments: LEVEL STAGE DIFFICULTY SCORE.
	static void Main (string[] args) {
		int[] stage = args.Length == 4 ? Array.ConvertAll (args, int.Parse) : new int[] { 0, 1, 0, 500 };

		GameObject gps = new GameObject ("GPS");
		gps.AddComponent<GPSManager> ();
		GameObject shop = new GameObject ("Shop");
		MagazineController magazine = shop.AddComponent<MagazineController> ();
		magazine.moneyText = shop.AddComponent<Text> ();
		GameObject menu = new GameObject ("Menu");
		StartAppBackPlugin back = menu.AddComponent<StartAppBackPlugin> ();
		back.canvas = menu.AddComponent<Animator> ();
		back.rewardPanel = new GameObject ("RewardPanel");
		back.rewardPanel.SetActive (false);
		GameObject view = new GameObject ("Camera");
		Camera camera = view.AddComponent<Camera> ();
		camera.pixelWidth = 320;
		camera.pixelHeight = 240;
		camera.backgroundColor = new Color (0.2f, 0.4f, 0.8f, 1f);
		view.AddComponent<Screenshoot> ();
		Directory.CreateDirectory ("Render");
		GameObject[] scene = { gps, shop, menu, view };
		foreach (GameObject o in scene) {
			o.SendMessage ("Awake");
		}
		foreach (GameObject o in scene) {
			o.SendMessage ("Start");
		}

		PreLoadSceneController.idLevel = stage[0];
		PreLoadSceneController.idStage = stage[1];
		GameParametrs.DIFFICULT = stage[2];
		PrefManager.SetPref (string.Format (PrefManager.LevelStageScore, stage[0], stage[1]), stage[3]);
		GPSManager.ReportToVisitTable ();
		GPSManager.ReportScores ();
		GPSManager.UnlockAchivements ();
		GPSManager.ReportToRewardTable (1);
		GPSManager.TowerMagazine (0);
		GPSManager.MagazineMaxBonus ();
		GPSManager.UnlockBonusBtnAchivements ();
		GPSManager.UnlockUnrealLevelDifficulty ();

		StartAPPAdShow.ShowVideoAd ();
		Console.WriteLine ("Shop money: " + magazine.moneyText.text);
		StartAPPAdShow.ShowSimpleAd ();
		new VideoListenerImplementation ().onVideoCompleted ();
		Console.WriteLine ("Shop money: " + magazine.moneyText.text);
		new AdDisplayListenerImplementation ().adClicked ();
		Console.WriteLine ("Shop money: " + magazine.moneyText.text);

		// The back button is released on the third frame.
		bool quit = false;
		Application.quitting += () => quit = true;
		for (int frame = 1; !quit; frame++) {
			Input.keyUp = frame == 3 ? KeyCode.Escape : KeyCode.None;
			Console.WriteLine ("Frame " + frame);
			foreach (GameObject o in scene) {
				o.SendMessage ("Update");
			}
		}
	}
}
