// Stand-in for the StartApp ad SDK: no ad network; the loaded ad is a flag and the exit ad a
// printed line.
using System;
using UnityEngine;

namespace StartApp {
	public class StartAppWrapper {
		public static bool adLoaded;

		public interface AdDisplayListener {
			void adHidden ();
			void adDisplayed ();
			void adClicked ();
		}

		public interface VideoListener {
			void onVideoCompleted ();
		}

		public static void loadAd () {
			adLoaded = true;
		}

		// Shows a loaded ad as the exit ad; as the player closes it, "exit" goes to the object.
		public static bool onBackPressed (string gameObjectName) {
			if (!adLoaded) {
				return false;
			}
			Console.WriteLine ("StartApp exit ad shown and closed");
			adLoaded = false;
			GameObject.Find (gameObjectName).SendMessage ("exit");
			return true;
		}
	}
}
