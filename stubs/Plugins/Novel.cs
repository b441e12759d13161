// Stand-in for the novel engine that plays the game's scenarios: it keeps the scenario it was
// asked to play; the host sets isMessageShowing while a message shows.
using UnityEngine;

namespace Novel {

	public static class NovelSingleton {
		public static readonly StatusManager StatusManager = new StatusManager();
	}

	public class StatusManager {
		public static bool isMessageShowing;
		public string file, label;

		public void callJoker(string file, string label) {
			Debug.Log("Novel: play " + file + " " + label);
			this.file = file;
			this.label = label;
		}
	}
}
