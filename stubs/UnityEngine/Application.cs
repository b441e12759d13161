// Stand-in for the Unity engine: the app, saved values, input, screen and the platform services
// that src/ asks. What the scripts ask it to do stays readable for the host.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;

namespace UnityEngine {

	public static class Application {
		public static string loadedLevelName;
		public static string openedURL;
		public static int targetFrameRate = -1;
		/// <summary>The host picks it; Java classes answer only on Android.</summary>
		public static RuntimePlatform platform = RuntimePlatform.Android;
		public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;

		/// <summary>Follows the machine's UI culture.</summary>
		public static SystemLanguage systemLanguage {
			get {
				SystemLanguage language;
				string englishName = CultureInfo.GetCultureInfo(CultureInfo.CurrentUICulture.TwoLetterISOLanguageName).EnglishName;
				return Enum.TryParse(englishName, out language) ? language : SystemLanguage.Unknown;
			}
		}

		/// <summary>There are no scene files: every object not kept by DontDestroyOnLoad goes.</summary>
		public static void LoadLevel(string name) {
			Debug.Log("Application.LoadLevel: " + name);
			loadedLevelName = name;
			// Unlike Unity, no scene is loaded and nothing waits for the end of the frame. Root
			// objects not marked by DontDestroyOnLoad are destroyed at once, with their children.
			foreach (GameObject go in GameObject.all.Where(g => g.transform.parent == null && !g.keep).ToArray()) go.Destroy();
		}

		public static AsyncOperation LoadLevelAsync(string name) {
			// The level is already switched when this returns, whereas Unity loads it in the
			// background.
			LoadLevel(name);
			return new AsyncOperation();
		}

		public static void OpenURL(string url) {
			Debug.Log("Application.OpenURL: " + url);
			openedURL = url;
		}

		public static void CaptureScreenshot(string filename) { CaptureScreenshot(filename, 1); }

		/// <summary>There is no renderer: writes a blank PNG of the screen's size times superSize.</summary>
		public static void CaptureScreenshot(string filename, int superSize) {
			// Unlike Unity, the file is written before the call returns. Its image data is
			// (width*3+1)*height zero bytes, so 640x960 gives 1921*960 bytes before compression: a
			// black picture.
			int width = Screen.width * superSize, height = Screen.height * superSize;
			MemoryStream pixels = new MemoryStream();
			using (ZLibStream z = new ZLibStream(pixels, CompressionLevel.Fastest)) z.Write(new byte[(width * 3 + 1) * height]);
			using (FileStream file = File.Create(filename)) {
				file.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
				WriteChunk(file, "IHDR", BigEndian(width).Concat(BigEndian(height)).Concat(new byte[] { 8, 2, 0, 0, 0 }).ToArray());
				WriteChunk(file, "IDAT", pixels.ToArray());
				WriteChunk(file, "IEND", new byte[0]);
			}
			Debug.Log("Application.CaptureScreenshot: " + filename + " " + width + "x" + height);
		}

		static void WriteChunk(Stream s, string type, byte[] data) {
			byte[] body = Encoding.ASCII.GetBytes(type).Concat(data).ToArray();
			uint crc = 0xFFFFFFFF;
			foreach (byte b in body) {
				crc ^= b;
				for (int k = 0; k < 8; k++) crc = (crc >> 1) ^ (0xEDB88320 & (0 - (crc & 1)));
			}
			s.Write(BigEndian(data.Length));
			s.Write(body);
			s.Write(BigEndian((int)~crc));
		}

		static byte[] BigEndian(int value) {
			return new[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
		}
	}

	public class AsyncOperation {
	}

	/// <summary>Saved values, kept in memory.</summary>
	public static class PlayerPrefs {
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		static T Get<T>(string key, T defaultValue) {
			object value;
			return values.TryGetValue(key, out value) && value is T ? (T)value : defaultValue;
		}

		public static int GetInt(string key, int defaultValue) { return Get(key, defaultValue); }
		public static float GetFloat(string key, float defaultValue) { return Get(key, defaultValue); }
		public static string GetString(string key, string defaultValue) { return Get(key, defaultValue); }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetFloat(string key, float value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static void DeleteAll() { values.Clear(); }
	}

	public static class Screen {
		public static int width = 640;
		public static int height = 960;
	}

	/// <summary>The host releases a mouse button or a key for the next frame only.</summary>
	public static class Input {
		static int nextButton = -1, button = -1;
		static KeyCode nextKey, key;
		public static Vector3 mousePosition;

		public static void ReleaseMouseButton(int which, Vector3 screenPoint) {
			nextButton = which;
			mousePosition = screenPoint;
		}

		public static void ReleaseKey(KeyCode which) { nextKey = which; }

		public static bool GetMouseButtonUp(int which) { return which == button; }
		public static bool GetKeyUp(KeyCode which) { return which == key; }

		internal static void BeginFrame() {
			button = nextButton;
			key = nextKey;
			nextButton = -1;
			nextKey = KeyCode.None;
		}

		internal static void EndFrame() {
			button = -1;
			key = KeyCode.None;
		}
	}

	public static class GUI {
		/// <summary>True on the frame whose release falls inside position (GUI coordinates, from
		/// the top left).</summary>
		public static bool Button(Rect position, string text) {
			Vector3 p = Input.mousePosition;
			float y = Screen.height - p.y;
			return Input.GetMouseButtonUp(0) && p.x >= position.x && p.x < position.x + position.width && y >= position.y && y < position.y + position.height;
		}
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
	}

	public static class Random {
		static readonly System.Random generator = new System.Random();

		public static int Range(int min, int max) { return generator.Next(min, max); }

		public static float Range(float min, float max) {
			return min + (max - min) * (float)(generator.Next(0x1000001) / (double)0x1000000);
		}
	}

	public static class AudioListener {
		public static float volume = 1f;
	}

	public static class iPhoneSettings {
		public static string model = "";
	}

	public class Texture2D : Object {
		public readonly int width, height;

		public Texture2D(int width, int height, TextureFormat format, bool mipmap) {
			this.width = width;
			this.height = height;
		}

		/// <summary>
		/// This copies nothing, unlike Unity, which reads screen pixels into the texture.
		/// </summary>
		public void ReadPixels(Rect source, int destX, int destY) { }
		public void Apply() { }
	}

	/// <summary>Only java/util/Locale's getDefault().getLanguage(), from the machine's UI culture.</summary>
	public class AndroidJavaObject {
		/// <summary>
		/// methodName is ignored: any call returns the two-letter language code of the UI culture,
		/// and CallStatic returns a new object whatever it is asked.
		/// </summary>
		public T Call<T>(string methodName) {
			return (T)(object)CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
		}

		public T CallStatic<T>(string methodName) {
			return (T)(object)new AndroidJavaObject();
		}
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass(string className) {
			if (Application.platform != RuntimePlatform.Android) throw new Exception("AndroidJavaClass: there is no Java off Android");
		}
	}

	/// <summary>Game Center is a sign-in service, and there is none here: sign-in is refused.</summary>
	public static class Social {
		public static readonly LocalUser localUser = new LocalUser();
	}

	public class LocalUser {
		public void Authenticate(Action<bool> callback) {
			Debug.Log("Social: no sign-in service here");
			callback(false);
		}
	}
}
