using UnityEngine;

public class FadeController : MonoBehaviour {

	// True while no fade is running.
	public static bool isClose = true;
}
