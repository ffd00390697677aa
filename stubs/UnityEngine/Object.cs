// Stand-in for the Unity engine, written from this project's calls: objects, components and the
// scene hierarchy. It holds only what src/ and example/ use.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		public string name;

		/// <summary>Copies a GameObject with its components and their field values, as a root object at position.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name);
			copy.tag = source.tag;
			copy.activeSelf = source.activeSelf;
			copy.components.Clear();
			foreach (Component c in source.components) {
				Component clone = c.Copy();
				clone.gameObject = copy;
				copy.components.Add(clone);
				if (clone is Transform t) {
					copy.transform = t;
					t.parent = null;
					t.children = new List<Transform>();
					t.position = position;
				}
			}
			if (!Engine.loading) Engine.Activate(copy);
			return copy;
		}

		/// <summary>Removes obj, a GameObject, after t seconds of scaled time.</summary>
		public static void Destroy(Object obj, float t = 0f) {
			Engine.destroyAt.Add(((GameObject)obj, Engine.time + t));
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();

		internal Component Copy() {
			Component copy = (Component)MemberwiseClone();
			if (copy is MonoBehaviour m) m.awoken = m.live = m.started = false;
			return copy;
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, live, started;

		/// <summary>Runs routine to its first yield at once; the frame loop resumes it.</summary>
		public void StartCoroutine(IEnumerator routine) => Engine.StartRoutine(this, routine);

		public void StopCoroutine(IEnumerator routine) => Engine.routines.RemoveAll(r => r.body == routine);
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;
		internal readonly List<Component> components = new List<Component>();
		internal bool inScene = true;

		public GameObject(string name = "New Game Object") {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool active { get => activeSelf; set => SetActive(value); }

		public bool activeInHierarchy =>
			inScene && activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value) {
			if (activeSelf == value) return;
			activeSelf = value;
			if (Engine.loading || !inScene) return;
			if (value) Engine.Activate(this);
			else Engine.Deactivate(this);
		}

		public T GetComponent<T>() {
			foreach (Component c in components) {
				if (c is T found) return found;
			}
			return default;
		}

		/// <summary>A RectTransform takes the place of the object's Transform.</summary>
		public T AddComponent<T>() where T : Component, new() {
			T c = new T { gameObject = this };
			if (c is Transform t) {
				if (transform != null) {
					components.Remove(transform);
					t.parent = transform.parent;
					transform.parent = null;
				}
				transform = t;
			}
			components.Add(c);
			if (c is MonoBehaviour m && !Engine.loading && activeInHierarchy) Engine.Wake(m);
			return c;
		}

		/// <summary>The first object with this tag that is active in the hierarchy.</summary>
		public static GameObject FindGameObjectWithTag(string tag) =>
			Engine.objects.Find(o => o.tag == tag && o.activeInHierarchy);
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		internal List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Transform parent {
			get => parentTransform;
			set {
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}
	}

	/// <summary>On an overlay canvas its position is in screen pixels.</summary>
	public class RectTransform : Transform { }
}
