// Stand-in for the Play Games service behind Unity's Social API: the player is signed in at once,
// and each report is printed, kept in reports for the tests, and succeeds.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine {
	public static class Social {
		// One entry a report: the achievement or board id, a space, the progress or score.
		public static List<string> reports = new List<string> ();
		public static ILocalUser localUser = new LocalUser ();

		public static void ReportProgress (string achievementID, double progress, Action<bool> callback) {
			Report ("Social.ReportProgress", achievementID + " " + progress, callback);
		}

		public static void ReportScore (long score, string board, Action<bool> callback) {
			Report ("Social.ReportScore", board + " " + score, callback);
		}

		static void Report (string call, string report, Action<bool> callback) {
			Console.WriteLine (call + " " + report);
			reports.Add (report);
			callback (true);
		}
	}
}

namespace UnityEngine.SocialPlatforms {
	public interface ILocalUser {
		void Authenticate (Action<bool> callback);
	}

	class LocalUser : ILocalUser {
		public void Authenticate (Action<bool> callback) {
			Console.WriteLine ("Signed in to Play Games");
			callback (true);
		}
	}
}

namespace GooglePlayGames {
	public class PlayGamesPlatform {
		public static void Activate () {
			Console.WriteLine ("Play Games activated");
		}
	}
}

namespace GooglePlayGames.BasicApi {
}

namespace GooglePlayGames.BasicApi.SavedGame {
}
