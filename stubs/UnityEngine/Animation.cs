// Stand-in for the Unity engine: legacy Animation that plays named clips for their length (there
// is nothing to animate, only the playback state).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {

	public class AnimationClip : Object {
		public float length;
	}

	public class AnimationState {
		public string name;
		public float speed = 1f;
		public float time;
		internal float length;
		internal bool playing;
	}

	public class Animation : Behaviour, IEnumerable {
		readonly List<AnimationState> states = new List<AnimationState>();
		readonly Queue<string> queued = new Queue<string>();
		public AnimationClip clip;

		public void AddClip(AnimationClip newClip, string newName) {
			states.Add(new AnimationState { name = newName, length = newClip.length });
		}

		public AnimationState this[string stateName] { get { return states.Find(s => s.name == stateName); } }

		public int GetClipCount() { return states.Count; }

		public IEnumerator GetEnumerator() { return states.GetEnumerator(); }

		public bool isPlaying { get { return states.Exists(s => s.playing); } }

		public bool IsPlaying(string stateName) {
			AnimationState s = this[stateName];
			return s != null && s.playing;
		}

		/// <summary>Plays the default clip.</summary>
		public bool Play() {
			return clip != null && Play(clip.name);
		}

		/// <summary>Stops the others and plays this one from its start.</summary>
		public bool Play(string stateName) {
			AnimationState s = this[stateName];
			if (s == null) return false;
			queued.Clear();
			Start(s);
			return true;
		}

		/// <summary>Plays the clip once the clips playing now have ended.</summary>
		public void PlayQueued(string stateName) {
			if (isPlaying) queued.Enqueue(stateName); else Play(stateName);
		}

		void Start(AnimationState s) {
			foreach (AnimationState other in states) other.playing = false;
			s.time = 0;
			s.playing = true;
		}

		internal void Advance(float seconds) {
			foreach (AnimationState s in states) {
				if (!s.playing) continue;
				s.time += seconds * s.speed;
				if (s.time >= s.length) s.playing = false;
			}
			while (!isPlaying && queued.Count > 0) {
				AnimationState next = this[queued.Dequeue()];
				if (next != null) Start(next);
			}
		}
	}
}
