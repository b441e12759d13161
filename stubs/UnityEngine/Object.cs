// Stand-in for the Unity engine (not on these machines): objects, components, the hierarchy and
// the messages Unity sends to scripts. Only what src/, the other stand-ins and the host use.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;
		internal bool destroyed;

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b) {
			bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object other) { return ReferenceEquals(this, other); }
		public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }

		/// <summary>
		/// Unlike Unity, destruction is immediate. A component is only flagged and stays on its
		/// object, where GetComponent and messages still reach it.
		/// </summary>
		public static void Destroy(Object obj) {
			GameObject go = obj as GameObject;
			if (go != null) go.Destroy(); else if ((object)obj != null) obj.destroyed = true;
		}

		public static void DontDestroyOnLoad(Object obj) {
			GameObject go = obj as GameObject ?? ((Component)obj).gameObject;
			go.keep = true;
		}

		/// <summary>Copies a GameObject with its children and components; fields that point into
		/// the copied hierarchy point at the copy's own objects.</summary>
		public static Object Instantiate(Object original) {
			var map = new Dictionary<object, object>();
			GameObject copy = ((GameObject)original).CopyTree(map);
			copy.name = original.name + "(Clone)";
			foreach (Component c in map.Values.OfType<Component>()) Remap(c, map);
			copy.Refresh();
			return copy;
		}

		static void Remap(Component c, Dictionary<object, object> map) {
			for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType) {
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					object value = f.GetValue(c), mapped;
					Object[] array = value as Object[];
					if (array != null) {
						array = (Object[])array.Clone();
						for (int i = 0; i < array.Length; i++) {
							if ((object)array[i] != null && map.TryGetValue(array[i], out mapped)) array.SetValue(mapped, i);
						}
						f.SetValue(c, array);
					} else if (value != null && map.TryGetValue(value, out mapped)) {
						f.SetValue(c, mapped);
					}
				}
			}
		}
	}

	public class GameObject : Object {
		internal static readonly List<GameObject> all = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		internal bool keep;
		internal bool live;
		bool active = true;
		public readonly Transform transform;

		public GameObject(string name) {
			this.name = name;
			all.Add(this);
			transform = AddComponent<Transform>();
			live = !Engine.loading;
		}

		public bool activeSelf { get { return active; } }

		/// <summary>Active only while every parent is.</summary>
		public bool activeInHierarchy {
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public Animation animation { get { return GetComponent<Animation>(); } }

		public static GameObject Find(string name) {
			return all.FirstOrDefault(g => g.activeInHierarchy && g.name == name);
		}

		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			if (live) c.Activate(true);
			return c;
		}

		public T GetComponent<T>() where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}

		public void SetActive(bool value) {
			active = value;
			Refresh();
		}

		public void SendMessage(string methodName) { SendMessage(methodName, null); }

		/// <summary>Calls the method on each script of an active object; with no receiver it logs an
		/// error, as Unity does.</summary>
		public void SendMessage(string methodName, object value) {
			if (!activeInHierarchy) return;
			bool received = false;
			foreach (MonoBehaviour m in components.OfType<MonoBehaviour>().ToArray()) {
				received |= m.Call(methodName, value);
			}
			if (!received) Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		/// <summary>Sends Awake, OnEnable and OnDisable where this object or a child changed its
		/// activity in the hierarchy.</summary>
		internal void Refresh() {
			if (Engine.loading) return;
			bool now = activeInHierarchy;
			if (now != live) {
				live = now;
				foreach (Component c in components.ToArray()) c.Activate(now);
			}
			foreach (Transform child in transform.children.ToArray()) child.gameObject.Refresh();
		}

		internal void Destroy() {
			if (destroyed) return;
			foreach (Transform child in transform.children.ToArray()) child.gameObject.Destroy();
			SetActive(false);
			destroyed = true;
			transform.Attach(null);
			all.Remove(this);
		}

		internal GameObject CopyTree(Dictionary<object, object> map) {
			GameObject copy = new GameObject(name);
			copy.live = false;
			copy.active = active;
			copy.transform.localScale = transform.localScale;
			map[this] = copy;
			map[transform] = copy.transform;
			foreach (Component c in components.Where(c => !(c is Transform))) {
				// Every field is cloned, private ones included, whereas Unity copies only
				// serialized fields and leaves the rest at their defaults.
				Component clone = c.CloneTo(copy);
				copy.components.Add(clone);
				map[c] = clone;
			}
			foreach (Transform child in transform.children) {
				child.gameObject.CopyTree(map).transform.Attach(copy.transform);
			}
			return copy;
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		internal virtual void Activate(bool on) { }

		internal virtual Component CloneTo(GameObject owner) {
			Component c = (Component)MemberwiseClone();
			c.gameObject = owner;
			return c;
		}

		/// <summary>Calls a script's method by name, whatever its visibility; false when it has
		/// none. An exception is logged, as Unity does.</summary>
		internal bool Call(string methodName, object value = null) {
			MethodInfo m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) return false;
			try {
				object result = m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
				System.Collections.IEnumerator routine = result as System.Collections.IEnumerator;
				if (routine != null) ((MonoBehaviour)this).StartCoroutine(routine);
			} catch (TargetInvocationException e) {
				Debug.LogError(e.InnerException);
			}
			return true;
		}
	}

	public class Transform : Component, System.Collections.IEnumerable {
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Transform parent {
			get { return parentTransform; }
			set { Attach(value); gameObject.Refresh(); }
		}

		public System.Collections.IEnumerator GetEnumerator() { return children.GetEnumerator(); }

		internal void Attach(Transform newParent) {
			if ((object)parentTransform != null) parentTransform.children.Remove(this);
			parentTransform = newParent;
			if ((object)newParent != null) newParent.children.Add(this);
		}
	}

	public class Behaviour : Component {
		bool isEnabled = true;

		public bool enabled {
			get { return isEnabled; }
			set {
				if (isEnabled == value) return;
				isEnabled = value;
				if (gameObject.live) Call(value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class ScriptableObject : Object {
		/// <summary>
		/// Only the constructor runs: unlike Unity, no Awake or OnEnable is sent to the new
		/// instance.
		/// </summary>
		public static T CreateInstance<T>() where T : ScriptableObject, new() { return new T(); }
	}

	public class Collider : Component {
		public bool enabled = true;
	}

	public class GUIText : Behaviour {
		public string text;
	}

	public class AudioSource : Behaviour {
		public float pitch = 1f;
	}
}
