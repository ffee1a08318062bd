// Stand-in for Unity's UnityEngine.Object, GameObject, Component, Behaviour, MonoBehaviour and
// Transform, written for this game: the members its scripts call, and what the loop in Engine.cs
// needs. No registry serves Unity.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public class Object {

		// Makes a new object holding a copy of the component, at that position.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			Component copy = (Component)original.MemberwiseClone();
			GameObject gameObject = new GameObject();
			gameObject.transform.position = position;
			gameObject.transform.rotation = rotation;
			return gameObject.Add(copy);
		}
	}

	public class GameObject : Object {

		private readonly List<Component> components = new List<Component>();

		public Transform transform { get; private set; }
		public bool activeSelf { get; private set; }

		public GameObject() {
			activeSelf = true;
			transform = AddComponent<Transform>();
		}

		public Renderer renderer {
			get { return GetComponent<Renderer>(); }
		}

		public T AddComponent<T>() where T : Component {
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type) {
			return Add((Component)Activator.CreateInstance(type));
		}

		internal Component Add(Component component) {
			component.gameObject = this;
			components.Add(component);
			if(component is MonoBehaviour) {
				Engine.behaviours.Add((MonoBehaviour)component);
			}
			// A component added to an active object is enabled at once.
			if(activeSelf) {
				Engine.Call(component, "OnEnable");
			}
			return component;
		}

		public T GetComponent<T>() where T : class {
			foreach(Component component in components) {
				if(component is T) {
					return component as T;
				}
			}
			return null;
		}

		public void SetActive(bool value) {
			if(value != activeSelf) {
				activeSelf = value;
				foreach(Component component in components.ToArray()) {
					Engine.Call(component, value ? "OnEnable" : "OnDisable");
				}
			}
		}
	}

	public class Component : Object {

		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public AudioSource audio {
			get { return GetComponent<AudioSource>(); }
		}

		public T GetComponent<T>() where T : class {
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component {

		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour {

		internal bool started;

		// Calls the method of that name after time seconds, then every repeatRate seconds.
		public void InvokeRepeating(string methodName, float time, float repeatRate) {
			Engine.invokes.Add(new Engine.Invoke(this, methodName, Engine.time + time, repeatRate));
		}

		public void CancelInvoke() {
			Engine.invokes.RemoveAll(invoke => invoke.behaviour == this);
		}
	}

	public class Transform : Component {

		private readonly List<Transform> children = new List<Transform>();
		private Transform parent;

		public Vector3 position { get; set; }
		public Quaternion rotation { get; set; }
		public Vector3 localScale { get; set; } = new Vector3(1f, 1f, 1f);

		public int childCount {
			get { return children.Count; }
		}

		public Transform GetChild(int index) {
			return children[index];
		}

		// Positions are not split into local and world ones here, so worldPositionStays changes nothing.
		public void SetParent(Transform parent, bool worldPositionStays) {
			if(this.parent != null) {
				this.parent.children.Remove(this);
			}
			this.parent = parent;
			parent.children.Add(this);
		}
	}
}
