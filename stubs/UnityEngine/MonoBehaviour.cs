// Stand-in for the Unity engine: scripts, coroutines, invokes, time and the frame loop that a host
// plays with Engine.Step.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class MonoBehaviour : Behaviour {
		class Routine {
			public IEnumerator body;
			public string method;
			public double due;
			public int frame;
			public bool endOfFrame;
		}

		bool awoken;
		internal bool started;
		List<Routine> routines = new List<Routine>();

		internal override void Activate(bool on) {
			if (on) {
				if (!awoken) {
					awoken = true;
					Call("Awake");
				}
				if (enabled && gameObject.live) Call("OnEnable");
			} else {
				routines.Clear();
				if (enabled) Call("OnDisable");
			}
		}

		internal override Component CloneTo(GameObject owner) {
			MonoBehaviour m = (MonoBehaviour)base.CloneTo(owner);
			m.awoken = m.started = false;
			m.routines = new List<Routine>();
			return m;
		}

		public void StartCoroutine(string methodName) {
			StartCoroutine((IEnumerator)GetType().GetMethod(methodName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic).Invoke(this, null));
		}

		/// <summary>Runs the routine up to its first yield at once, as Unity does.</summary>
		public void StartCoroutine(IEnumerator routine) {
			Resume(new Routine { body = routine });
		}

		public void Invoke(string methodName, float time) {
			routines.Add(new Routine { method = methodName, due = Engine.now + time, frame = Engine.frame });
		}

		void Resume(Routine r) {
			routines.Remove(r);
			if (!r.body.MoveNext()) return;
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.due = Engine.now + (wait != null ? wait.seconds : 0);
			r.frame = Engine.frame;
			r.endOfFrame = r.body.Current is WaitForEndOfFrame;
			routines.Add(r);
		}

		/// <summary>Resumes the routines and invokes that are due in this part of the frame.</summary>
		internal void Tick(bool endOfFrame) {
			foreach (Routine r in routines.ToArray()) {
				if (!routines.Contains(r) || r.endOfFrame != endOfFrame) continue;
				if (!endOfFrame && (Engine.frame <= r.frame || Engine.now < r.due)) continue;
				if (r.body != null) {
					Resume(r);
				} else {
					routines.Remove(r);
					Call(r.method);
				}
			}
		}
	}

	public class WaitForSeconds {
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class WaitForEndOfFrame {
	}

	public static class Time {
		public static float deltaTime { get; internal set; }
		public static float time { get { return (float)Engine.now; } }
		public static float realtimeSinceStartup { get { return (float)Engine.now; } }
	}

	/// <summary>The host's side of the engine: it plays frames, pauses the app and clears the
	/// scene between runs.</summary>
	public static class Engine {
		internal static double now;
		internal static int frame;
		internal static bool loading;

		/// <summary>Builds a scene: the objects that build makes wake (Awake, OnEnable) once all of
		/// them are made and set, as when Unity loads a scene.</summary>
		public static void Load(System.Action build) {
			loading = true;
			try {
				build();
			} finally {
				loading = false;
			}
			foreach (GameObject go in GameObject.all.Where(g => (object)g.transform.parent == null).ToArray()) go.Refresh();
		}

		/// <summary>Plays one frame of the given length.</summary>
		public static void Step(float seconds) {
			frame++;
			now += seconds;
			Time.deltaTime = seconds;
			Input.BeginFrame();
			foreach (MonoBehaviour m in Running()) {
				if (!m.started) {
					m.started = true;
					m.Call("Start");
				}
			}
			Send("Update");
			Send("FixedUpdate");
			foreach (MonoBehaviour m in Scripts()) m.Tick(false);
			Send("OnGUI");
			foreach (MonoBehaviour m in Scripts()) m.Tick(true);
			foreach (Animation a in Live<Animation>()) a.Advance(seconds);
			Input.EndFrame();
		}

		/// <summary>Plays frames of the given length for the given time.</summary>
		public static void Play(float seconds, float frameLength = 0.1f) {
			for (double end = now + seconds - frameLength / 2; now < end; ) Step(frameLength);
		}

		/// <summary>The app goes to the background (true) or comes back (false).</summary>
		public static void Pause(bool paused) {
			foreach (MonoBehaviour m in Scripts()) m.Call("OnApplicationPause", paused);
		}

		/// <summary>Destroys every object and forgets the saved values, the level, the URL and the
		/// time.</summary>
		public static void Reset() {
			foreach (GameObject go in GameObject.all.ToArray()) go.Destroy();
			PlayerPrefs.DeleteAll();
			Application.loadedLevelName = Application.openedURL = null;
			Application.platform = RuntimePlatform.Android;
			now = 0;
		}

		/// <summary>The components of type T on objects active in the hierarchy.</summary>
		static T[] Live<T>() {
			return GameObject.all.Where(g => g.live).SelectMany(g => g.components.OfType<T>()).ToArray();
		}

		static MonoBehaviour[] Scripts() {
			return Live<MonoBehaviour>();
		}

		static IEnumerable<MonoBehaviour> Running() {
			return Scripts().Where(m => m.enabled && m.gameObject.live);
		}

		static void Send(string message) {
			foreach (MonoBehaviour m in Running()) {
				if (m.started) m.Call(message);
			}
		}
	}
}
