/*
 * Holds the ad callbacks and the static calls that show ads. A click on a display ad or a
 * completed video adds 50 coins to MagazineMoney, and MagazineController then refreshes its shown
 * balance.
 */
using UnityEngine;
using StartApp;

public class AdDisplayListenerImplementation : StartApp.StartAppWrapper.AdDisplayListener
{
	public void adHidden() {
	}

	public void adDisplayed() {
	}

	public void adClicked() {
		// The balance is read, increased and written back.
		PrefManager.SetPref (PrefManager.MagazineMoney, PrefManager.GetIntPref(PrefManager.MagazineMoney) + 50);
		MagazineController.RefrashMoneyAfterAD ();
	}
}

public class VideoListenerImplementation : StartApp.StartAppWrapper.VideoListener
{
	public void onVideoCompleted () {
		PrefManager.SetPref (PrefManager.MagazineMoney, PrefManager.GetIntPref(PrefManager.MagazineMoney) + 50);
		MagazineController.RefrashMoneyAfterAD ();
	}
}

public class StartAPPAdShow : MonoBehaviour {

	public static bool isAndroid = true;

	public static void Init(){
	}

	public static void LoadSimpleAd(){
	}

	public static void LoadVideoAd(){
	}

	public static void ShowVideoAd(){
		using AndroidJavaClass ajc = new AndroidJavaClass ("com.gamemenu.engine.SDK");
		ajc.CallStatic ("onShowVideo");
		// These 10 coins are added as soon as the Java call returns, apart from the 50 a completed
		// video adds.
		PrefManager.SetPref (PrefManager.MagazineMoney, PrefManager.GetIntPref(PrefManager.MagazineMoney) + 10);
		MagazineController.RefrashMoneyAfterAD ();
	}

	public static void ShowSimpleAd(){
		using AndroidJavaClass ajc = new AndroidJavaClass ("com.gamemenu.engine.SDK");
		ajc.CallStatic ("onShowInteristitial");
	}
}
