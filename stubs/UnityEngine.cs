// Stand-in for the Unity engine and its renderer: only what the game's scripts, the example and
// the tests call. The host (example or test) builds objects and sends Awake, Start and Update.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using BigGustave;

namespace UnityEngine {
	public class Object {
		// Textures made and not yet destroyed: the engine frees their memory only on Destroy.
		public static List<Object> live = new List<Object> ();

		public static void Destroy (Object obj) {
			live.Remove (obj);
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public T GetComponent<T> () where T : class {
			return gameObject.GetComponent<T> ();
		}
	}

	public class MonoBehaviour : Component {
		// Runs the routine through at once: the host calls scripts when the frame is over.
		public void StartCoroutine (IEnumerator routine) {
			while (routine.MoveNext ()) {
			}
		}
	}

	public class WaitForEndOfFrame {
	}

	public class GameObject : Object {
		static List<GameObject> all = new List<GameObject> ();
		List<Component> components = new List<Component> ();
		public string name;
		public bool activeSelf = true;

		public GameObject (string name) {
			this.name = name;
			all.Add (this);
		}

		public void SetActive (bool value) {
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component, new () {
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : class {
			return components.Find (c => c is T) as T;
		}

		// The newest object of that name.
		public static GameObject Find (string name) {
			return all.FindLast (g => g.name == name);
		}

		// Calls the method, public or not, on each component that has it.
		public void SendMessage (string methodName) {
			foreach (Component component in components) {
				MethodInfo method = component.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null) {
					method.Invoke (component, null);
				}
			}
		}
	}

	public class Animator : Component {
		Dictionary<string, bool> bools = new Dictionary<string, bool> ();

		public bool GetBool (string name) {
			return bools.GetValueOrDefault (name);
		}

		public void SetBool (string name, bool value) {
			bools[name] = value;
		}
	}

	public enum KeyCode { None, Escape }

	public static class Input {
		// Set by the host to the key released in this frame.
		public static KeyCode keyUp = KeyCode.None;

		public static bool GetKeyUp (KeyCode key) {
			return key == keyUp;
		}
	}

	public static class Application {
		public static event Action quitting;

		public static void Quit () {
			Console.WriteLine ("Application.Quit");
			quitting?.Invoke ();
		}
	}

	// Kept in memory for the run.
	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static bool HasKey (string key) {
			return ints.ContainsKey (key);
		}

		public static int GetInt (string key) {
			return ints.GetValueOrDefault (key);
		}

		public static void SetInt (string key, int value) {
			ints[key] = value;
		}

		public static void DeleteAll () {
			ints.Clear ();
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public enum TextureFormat { ARGB32 }

	public class Camera : Component {
		public int pixelWidth, pixelHeight;
		public Color backgroundColor;
		public RenderTexture targetTexture;

		// The renderer's stand-in: a blank frame of the background colour.
		public void Render () {
			Array.Fill (targetTexture.pixels, backgroundColor);
		}
	}

	public class RenderTexture : Object {
		public static RenderTexture active;
		public int width;
		public Color[] pixels;

		public RenderTexture (int width, int height, int depth) {
			this.width = width;
			pixels = new Color[width * height];
			live.Add (this);
		}
	}

	// Rows run bottom to top, as in the engine.
	public class Texture2D : Object {
		int width, height;
		Color[] pixels;

		public Texture2D (int width, int height, TextureFormat format, bool mipChain) {
			this.width = width;
			this.height = height;
			pixels = new Color[width * height];
			live.Add (this);
		}

		public void ReadPixels (Rect source, int destX, int destY) {
			RenderTexture from = RenderTexture.active;
			for (int y = 0; y < (int)source.height; y++) {
				for (int x = 0; x < (int)source.width; x++) {
					pixels[(destY + y) * width + destX + x] = from.pixels[((int)source.y + y) * from.width + (int)source.x + x];
				}
			}
		}

		public void Apply (bool updateMipmaps) {
		}

		public byte[] EncodeToPNG () {
			PngBuilder png = PngBuilder.Create (width, height, true);
			for (int y = 0; y < height; y++) {
				for (int x = 0; x < width; x++) {
					Color c = pixels[y * width + x];
					png.SetPixel (new Pixel ((byte)(c.r * 255), (byte)(c.g * 255), (byte)(c.b * 255), (byte)(c.a * 255), false), x, height - 1 - y);
				}
			}
			return png.Save ();
		}
	}
}

namespace UnityEngine.UI {
	public class Text : Component {
		public string text;
	}
}
