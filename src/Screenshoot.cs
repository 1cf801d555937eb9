/*
 * Renders the attached camera into an off-screen texture and writes it as a numbered PNG. Update
 * starts a new capture coroutine every frame, so each frame writes one file.
 */
using UnityEngine;
using System.Collections;
using System.IO;

public class Screenshoot : MonoBehaviour {

	/// <summary>
	/// Goes into the file name and rises only after a successful write.
	/// </summary>
	int numImage = 0;

	public void makeScreen() {
		StartCoroutine(TakeNormalScreen());
	}

	void Update () {
		makeScreen ();
	}

	IEnumerator TakeNormalScreen(){ 
		// Waiting until the end of the frame lets the current frame's rendering finish before the
		// camera is redirected.
		yield return new WaitForEndOfFrame ();
		Camera screenshotCamera = GetComponent<Camera>();
		// ширина высота формат наличие мипмапов
		Texture2D tex = new Texture2D(screenshotCamera.pixelWidth, screenshotCamera.pixelHeight, TextureFormat.ARGB32, false);
		RenderTexture renderTex = new RenderTexture(screenshotCamera.pixelWidth, screenshotCamera.pixelHeight, 24);

		screenshotCamera.targetTexture = renderTex;
		screenshotCamera.Render();

		// ReadPixels copies from the active render texture, so this must be set first.
		RenderTexture.active = renderTex;
		tex.ReadPixels(new Rect(0, 0, screenshotCamera.pixelWidth, screenshotCamera.pixelHeight), 0, 0);
		tex.Apply(false);

		try {
			// The relative Render folder must already exist, or WriteAllBytes throws.
			File.WriteAllBytes("Render/r_"+numImage+".png", tex.EncodeToPNG());
		} finally {
			screenshotCamera.targetTexture = null;
			RenderTexture.active = null;
			Destroy(renderTex);
			Destroy(tex);
		}

		numImage++;
	}
}
