// Stand-in for Unity's UnityEngine.Object, GameObject, Component, Transform and RectTransform:
// only the members the game's scripts call, following Unity's rules. Engine.cs holds the scene.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		internal virtual bool Alive { get { return true; } }

		internal Object Copy ()
		{
			return (Object)MemberwiseClone ();
		}

		// As in Unity, a destroyed object counts as false.
		public static implicit operator bool (Object o)
		{
			return !ReferenceEquals (o, null) && o.Alive;
		}

		public static GameObject Instantiate (GameObject original)
		{
			return Engine.Clone (original);
		}

		// The object goes at the end of the frame.
		public static void Destroy (Object obj)
		{
			if (obj) {
				Engine.destroyed.Add (obj);
			}
		}

		public static void DontDestroyOnLoad (Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			Engine.Root (go).kept = true;
		}

		public static T FindObjectOfType<T> () where T : Object
		{
			return Engine.Active ().SelectMany (go => go.components).OfType<T> ().FirstOrDefault ();
		}
	}

	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component> ();
		internal bool active = true, destroyedNow, kept, prefab;

		public string tag = "Untagged";

		public GameObject (string name)
		{
			this.name = name;
			components.Add (new RectTransform { gameObject = this });
			Engine.objects.Add (this);
		}

		internal override bool Alive { get { return !destroyedNow; } }

		// The transform is always the first component.
		public Transform transform { get { return (Transform)components [0]; } }

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value)
		{
			Engine.SetActive (this, value);
		}

		public T GetComponent<T> ()
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add (component);
			Engine.Added (component);
			return component;
		}

		// Active objects only, as in Unity.
		public static GameObject Find (string name)
		{
			return Engine.Active ().FirstOrDefault (go => go.name == name);
		}

		// The first active match in creation order.
		public static GameObject FindGameObjectWithTag (string tag)
		{
			return Engine.Active ().FirstOrDefault (go => go.tag == tag);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		internal override bool Alive { get { return gameObject.Alive && gameObject.components.Contains (this); } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}

		// Resets what a copy made by Instantiate must not share with its original.
		internal virtual void Copied ()
		{
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		public Transform parent;

		public void SetParent (Transform p)
		{
			parent = p;
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 anchorMin, anchorMax;
	}
}
