// Stand-in for the Unity engine: its value types, enums and attributes that src/ uses.
using System;

namespace UnityEngine {

	public struct Color {
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white { get { return new Color(1, 1, 1, 1); } }
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public enum TextureFormat { RGB24 }

	public enum KeyCode { None = 0, C = 99 }

	public enum SystemLanguage { English, Japanese, Unknown }

	public enum RuntimePlatform { Android, IPhonePlayer }

	public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

	public class HeaderAttribute : Attribute {
		/// <summary>
		/// This stub discards the header text, whereas Unity's HeaderAttribute keeps it in its
		/// header field.
		/// </summary>
		public HeaderAttribute(string header) { }
	}
}
