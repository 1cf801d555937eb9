/*
 * Reports achievements and leaderboard scores to Google Play Games through Unity's Social API.
 * Start activates the Play Games platform and signs in, and the result lands in the static
 * ISENTERGPS flag. Every static report method checks that flag first, so calls made before sign-in
 * succeeds send nothing. Level, stage and difficulty come from PreLoadSceneController and
 * GameParametrs statics. Stored counts and scores come from PrefManager.
 */
using UnityEngine;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;


public class GPSManager : MonoBehaviour {
	/// <summary>
	/// Stays false until the authentication callback reports success, and goes back to false if a
	/// later sign-in fails.
	/// </summary>
	public static bool ISENTERGPS = false;

	void Start () {
		// Activation has to come before Authenticate so that Social.localUser refers to the Play
		// Games user and not to Unity's default platform.
		PlayGamesPlatform.Activate ();
		Social.localUser.Authenticate ((bool success) => {
			ISENTERGPS = success;
		});
	}

	public static void MagazineMaxBonus () {									//начислить достижение за улучшение всех оружий до макс.
		if( ISENTERGPS) {
			// A progress of 100 marks the achievement fully unlocked. The empty callback ignores
			// the result, so a failed report is silent.
			Social.ReportProgress ("CgkI3rTBrY0eEAIQEQ", 100,  (bool success) => {});
		}
		}

  	public static void UnlockUnrealLevelDifficulty () { 							//получить достижением за минимального призрака
		if( ISENTERGPS) {
			Social.ReportProgress ("CgkI3rTBrY0eEAIQGQ", 100,  (bool success) => {});
		}
	}

	public static void ReportToRewardTable (int days) { 							//рекорд "щедрость": если возвращался каждый день получены награды без пропусков
		if (ISENTERGPS) {
			// The day count goes straight to the leaderboard as the score. Any streak logic lives
			// with the caller.
			Social.ReportScore (days , "CgkI3rTBrY0eEAIQIw",  (bool success) => {});
		}
	}
	public static void ReportToVisitTable () { 										//рекорд "любитель": запустить игру Х раз
		// Seeding 0 on first run means the first call stores and reports 1.
		if (!PrefManager.HasPref (PrefManager.NumSessions)) {
			PrefManager.SetPref (PrefManager.NumSessions, 0);
		}

		// For example, a stored 4 becomes 5, and 5 is saved and reported.
		int inc = PrefManager.GetIntPref(PrefManager.NumSessions) + 1;
		PrefManager.SetPref(PrefManager.NumSessions, inc);
		// The session count grows even when not signed in, so a later signed-in launch reports the
		// full total.
		if (ISENTERGPS) {
			Social.ReportScore (inc, "CgkI3rTBrY0eEAIQIg",  (bool success) => {});
		}
	}

	public static void TowerMagazine (int id) {										//получить достижение за открытие башни в магазине
		if (ISENTERGPS) {
			// Only ids 0 and 1 map to achievements. Any other id reports nothing.
			switch (id) {
			case 0:
				Social.ReportProgress ("CgkI3rTBrY0eEAIQDQ", 100, (bool success) => {
				});
				break;
			case 1:
				Social.ReportProgress ("CgkI3rTBrY0eEAIQDg", 100, (bool success) => {
				});
				break;
			}
		}

	}

	public static void UnlockAchivements () {  								//пройти уровень
		if (ISENTERGPS) {
			// This achievement is reported on every call. The checks below are independent ifs, so
			// one call can unlock several. For example, level 6, stage 2 at difficulty -1 reports
			// four achievements: this one, the difficulty -1 one, the level 6 stage 2 one and the
			// combined one.
			Social.ReportProgress ("CgkI3rTBrY0eEAIQBQ", 100, (bool success) => {
			});
			if (GameParametrs.DIFFICULT == -1) {										//пройти марсианскую раскладку
				Social.ReportProgress ("CgkI3rTBrY0eEAIQGA", 100, (bool success) => {
				});
			}
			if (GameParametrs.DIFFICULT == 0) {											//пройти уровень на обычной
				Social.ReportProgress ("CgkI3rTBrY0eEAIQAg", 100, (bool success) => {
				});
			}
			if (GameParametrs.DIFFICULT == 1) {											//пройти уровень на сложной
				Social.ReportProgress ("CgkI3rTBrY0eEAIQDw", 100, (bool success) => {
				});
			}
			if (GameParametrs.DIFFICULT == 2) {											//пройти уровень на нереальной
				Social.ReportProgress ("CgkI3rTBrY0eEAIQEA", 100, (bool success) => {
				});
			}
			if (PreLoadSceneController.idLevel == 0 && PreLoadSceneController.idStage == 1) {		//пройти второй этап 1 уровня
				Social.ReportProgress ("CgkI3rTBrY0eEAIQAQ", 100, (bool success) => {
				});
			}
			if (PreLoadSceneController.idLevel == 4 && PreLoadSceneController.idStage == 2) {		//пройти 3 этап 5 уровня
				Social.ReportProgress ("CgkI3rTBrY0eEAIQAw", 100, (bool success) => {
				});
			}
			if (PreLoadSceneController.idLevel == 6 && PreLoadSceneController.idStage == 2) {		//пройти 3 этап 7 уровня
				Social.ReportProgress ("CgkI3rTBrY0eEAIQIA", 100, (bool success) => {
				});
			}
			// This overlaps the two checks above. Both of them also fire for this case, so it only
			// adds the combined achievement.
			if (PreLoadSceneController.idLevel == 6 && PreLoadSceneController.idStage == 2 && GameParametrs.DIFFICULT == -1) {		//пройти 3 этап 7 уровня марсианином
				Social.ReportProgress ("CgkI3rTBrY0eEAIQIQ", 100, (bool success) => {
				});
			}
		}
	}
	public static void UnlockBonusBtnAchivements () {							//Проверить способности
		if (ISENTERGPS) {
			Social.ReportProgress ("CgkI3rTBrY0eEAIQBA", 100, (bool success) => {
			});
		}
	}

	public static void ReportScores () {											//в конце этапа отчет о набранном кол-ве очков
		if (ISENTERGPS) {

			// Each level and stage pair has its own leaderboard. Levels 0 and 1 have stages 0 to
			// 1, and levels 2 to 6 have stages 0 to 2. Any other pair, such as level 0 stage 2 or
			// level 7, reports nothing.
			switch (PreLoadSceneController.idLevel) {
			case 0:
				switch (PreLoadSceneController.idStage) {
				case 0:
					// The score is read from PrefManager using the current level and stage, not
					// passed in. It must be saved before this method runs.
					Social.ReportScore (PrefManager.GetIntPref(PrefManager.LevelStageScore, PreLoadSceneController.idLevel, PreLoadSceneController.idStage), "CgkI3rTBrY0eEAIQBg",  (bool success) => {});
					break;
				case 1:
					Social.ReportScore (PrefManager.GetIntPref(PrefManager.LevelStageScore, PreLoadSceneController.idLevel, PreLoadSceneController.idStage), "CgkI3rTBrY0eEAIQBw",  (bool success) => {});
					break;
				}
				break;
			case 1:
				switch (PreLoadSceneController.idStage) {
				case 0:
					Social.ReportScore (PrefManager.GetIntPref(PrefManager.LevelStageScore, PreLoadSceneController.idLevel, PreLoadSceneController.idStage), "CgkI3rTBrY0eEAIQCA",  (bool success) => {});
					break;
				case 1:
					Social.ReportScore (PrefManager.GetIntPref(PrefManager.LevelStageScore, PreLoadSceneController.idLevel, PreLoadSceneController.idStage), "CgkI3rTBrY0eEAIQCQ",  (bool success) => {});
					break;
				}
				break;
			case 2:
				switch (PreLoadSceneController.idStage) {
				case 0:
					Social.ReportScore (PrefManager.GetIntPref(PrefManager.LevelStageScore, PreLoadSceneController.idLevel, PreLoadSceneController.idStage), "CgkI3rTBrY0eEAIQCg",  (bool success) => {});
					break;
				case 1:
					Social.ReportScore (PrefManager.GetIntPref(PrefManager.LevelStageScore, PreLoadSceneController.idLevel, PreLoadSceneController.idStage), "CgkI3rTBrY0eEAIQCw",  (bool success) => {});
					break;
				case 2:
					Social.ReportScore (PrefManager.GetIntPref(PrefManager.LevelStageScore, PreLoadSceneController.idLevel, PreLoadSceneController.idStage), "CgkI3rTBrY0eEAIQDA",  (bool success) => {});
					break;
				}
				break;
			case 3:
				switch (PreLoadSceneController.idStage) {
				case 0:
					Social.ReportScore (PrefManager.GetIntPref(PrefManager.LevelStageScore, PreLoadSceneController.idLevel, PreLoadSceneController.idStage), "CgkI3rTBrY0eEAIQEg",  (bool success) => {});
					break;
				case 1:
					Social.ReportScore (PrefManager.GetIntPref(PrefManager.LevelStageScore, PreLoadSceneController.idLevel, PreLoadSceneController.idStage), "CgkI3rTBrY0eEAIQEw",  (bool success) => {});
					break;
				case 2:
					Social.ReportScore (PrefManager.GetIntPref(PrefManager.LevelStageScore, PreLoadSceneController.idLevel, PreLoadSceneController.idStage), "CgkI3rTBrY0eEAIQFA",  (bool success) => {});
					break;
				}
				break;
			case 4:
				switch (PreLoadSceneController.idStage) {
				case 0:
					Social.ReportScore (PrefManager.GetIntPref(PrefManager.LevelStageScore, PreLoadSceneController.idLevel, PreLoadSceneController.idStage), "CgkI3rTBrY0eEAIQFQ",  (bool success) => {});
					break;
				case 1:
					Social.ReportScore (PrefManager.GetIntPref(PrefManager.LevelStageScore, PreLoadSceneController.idLevel, PreLoadSceneController.idStage), "CgkI3rTBrY0eEAIQFg",  (bool success) => {});
					break;
				case 2:
					Social.ReportScore (PrefManager.GetIntPref(PrefManager.LevelStageScore, PreLoadSceneController.idLevel, PreLoadSceneController.idStage), "CgkI3rTBrY0eEAIQFw",  (bool success) => {});
					break;
				}
				break;
			case 5:
				switch (PreLoadSceneController.idStage) {
				case 0:
					Social.ReportScore (PrefManager.GetIntPref(PrefManager.LevelStageScore, PreLoadSceneController.idLevel, PreLoadSceneController.idStage), "CgkI3rTBrY0eEAIQGg",  (bool success) => {});
					break;
				case 1:
					Social.ReportScore (PrefManager.GetIntPref(PrefManager.LevelStageScore, PreLoadSceneController.idLevel, PreLoadSceneController.idStage), "CgkI3rTBrY0eEAIQGw",  (bool success) => {});
					break;
				case 2:
					Social.ReportScore (PrefManager.GetIntPref(PrefManager.LevelStageScore, PreLoadSceneController.idLevel, PreLoadSceneController.idStage), "CgkI3rTBrY0eEAIQHA",  (bool success) => {});
					break;
				}
				break;
			case 6:
				switch (PreLoadSceneController.idStage) {
				case 0:
					Social.ReportScore (PrefManager.GetIntPref(PrefManager.LevelStageScore, PreLoadSceneController.idLevel, PreLoadSceneController.idStage), "CgkI3rTBrY0eEAIQHQ",  (bool success) => {});
					break;
				case 1:
					Social.ReportScore (PrefManager.GetIntPref(PrefManager.LevelStageScore, PreLoadSceneController.idLevel, PreLoadSceneController.idStage), "CgkI3rTBrY0eEAIQHg",  (bool success) => {});
					break;
				case 2:
					Social.ReportScore (PrefManager.GetIntPref(PrefManager.LevelStageScore, PreLoadSceneController.idLevel, PreLoadSceneController.idStage), "CgkI3rTBrY0eEAIQHw",  (bool success) => {});
					break;
				}
				break;
			}
		}
	}
}
