using UnityEngine;

public class PreLoadSceneController : MonoBehaviour {

	// The zero-based level and stage being played.
	public static int idLevel = 0;
	public static int idStage = 0;
}
