/*
 * Handles Escape or back exits in the menu. Unless PrefManager holds NoAD, it preloads an ad at
 * start and lets the StartApp wrapper handle the back press first.
 */
using UnityEngine;
using StartApp;

public class StartAppBackPlugin : MonoBehaviour {

	public Animator canvas;
	public GameObject rewardPanel;

	void Start() {
		// With NoAD stored, no ad is loaded and back presses quit directly.
		if (!PrefManager.HasPref (PrefManager.NoAD)) {
			StartAppWrapper.loadAd ();
		}
	}
		
	public void ExitApp() {
		// Exit is allowed only when FadeController reports closed and neither the settings nor the
		// authors view is open.
		if (FadeController.isClose && !canvas.GetBool ("ShowSettings") && !canvas.GetBool ("ShowAuthors")) {
			if (!PrefManager.HasPref (PrefManager.NoAD)) {
				// The app quits only when onBackPressed returns false.
				if (!StartAppWrapper.onBackPressed (gameObject.name)) {
					exit ();
				}
			} else {
				exit ();
			}
		}
	}
		
	void Update() {
		// Same rules as ExitApp, plus an open reward panel also blocks the exit.
		if (Input.GetKeyUp (KeyCode.Escape) && !canvas.GetBool ("ShowSettings") 
			&& !canvas.GetBool ("ShowAuthors") && !rewardPanel.activeSelf && FadeController.isClose) {
			if (!PrefManager.HasPref (PrefManager.NoAD)) {
				if (!StartAppWrapper.onBackPressed (gameObject.name)) {
					exit ();
				}
			} else {
				exit ();
			}
		}
	}		

	void exit(){
		Application.Quit();
	}

}
