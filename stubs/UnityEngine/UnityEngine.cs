// A plain stand-in for the Unity engine, which cannot run here and is not rebuilt. It holds only the
// members that the scripts in src/ and the start in example/ call, with the plain behaviour the
// scripts rely on, and an Engine class through which the host lays out a scene and runs frames.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains (Vector3 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	/// <summary>
	/// A ray straight into the screen from a point on it.
	/// </summary>
	public struct Ray
	{
		public Vector3 origin;
	}

	public struct RaycastHit
	{
		public Transform transform;
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }
	}

	public class Transform : Component
	{
		public string tag
		{
			get { return gameObject.tag; }
		}
	}

	/// <summary>
	/// A script: the engine calls its private Start, Update, LateUpdate and OnGUI.
	/// </summary>
	public class MonoBehaviour : Component
	{
		internal bool started;
	}

	/// <summary>
	/// A collider seen by a camera that looks straight at the piece: a rectangle on the screen, in
	/// pixels from the bottom-left.
	/// </summary>
	public class Collider : Component
	{
		public Rect rect;
	}

	public class GameObject
	{
		internal static List<GameObject> all = new List<GameObject> ();

		public string name;
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component> ();
		private bool active = true;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			all.Add (this);
		}

		public bool activeSelf
		{
			get { return active; }
		}

		public bool activeInHierarchy
		{
			get { return active; }
		}

		public void SetActive (bool value)
		{
			active = value;
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component
		{
			foreach (Component component in components)
			{
				if (component is T)
				{
					return (T)component;
				}
			}
			return null;
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			return all.Find (o => o.tag == tag);
		}
	}

	public class Camera : Component
	{
		/// <summary>
		/// The camera of the object tagged MainCamera.
		/// </summary>
		public static Camera main
		{
			get { return GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<Camera> (); }
		}

		public Ray ScreenPointToRay (Vector3 position)
		{
			Ray ray = new Ray ();
			ray.origin = position;
			return ray;
		}
	}

	public static class Physics
	{
		/// <summary>
		/// Finds the collider of an active object under the ray's point on the screen. The colliders lie
		/// flat before the camera, so each is within any reach.
		/// </summary>
		public static bool Raycast (Ray ray, out RaycastHit hit, float maxDistance)
		{
			hit = new RaycastHit ();
			foreach (GameObject o in GameObject.all)
			{
				Collider collider = o.GetComponent<Collider> ();
				if (o.activeInHierarchy && collider != null && collider.rect.Contains (ray.origin))
				{
					hit.transform = o.transform;
					return true;
				}
			}
			return false;
		}
	}

	/// <summary>
	/// The mouse as the host moves it: its position in pixels from the bottom-left, and each button's
	/// press and release, true for the one frame after the host does it.
	/// </summary>
	public static class Input
	{
		internal static bool[] down = new bool[3];
		internal static bool[] up = new bool[3];

		public static Vector3 mousePosition;

		public static bool GetMouseButtonDown (int button)
		{
			return down [button];
		}

		public static bool GetMouseButtonUp (int button)
		{
			return up [button];
		}
	}

	public static class Screen
	{
		public static int width = 800;
		public static int height = 600;
	}

	public class GUISkin
	{
	}

	public static class GUI
	{
		public static GUISkin skin;

		/// <summary>
		/// True in the frame that the left button is released over the rectangle, which counts from
		/// the top-left of the screen.
		/// </summary>
		public static bool Button (Rect position, string text)
		{
			Vector3 mouse = new Vector3 (Input.mousePosition.x, Screen.height - Input.mousePosition.y, 0);
			return Input.GetMouseButtonUp (0) && position.Contains (mouse);
		}
	}

	/// <summary>
	/// The host's side of the engine: a new empty scene, the mouse buttons, and the frame loop.
	/// </summary>
	public static class Engine
	{
		private const BindingFlags anyMethod = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		public static void NewScene ()
		{
			GameObject.all.Clear ();
			Input.down = new bool[3];
			Input.up = new bool[3];
		}

		public static void Press (int button)
		{
			Input.down [button] = true;
		}

		public static void Release (int button)
		{
			Input.up [button] = true;
		}

		/// <summary>
		/// Runs one frame on the scripts of active objects: Start for each new one, then every Update,
		/// every LateUpdate and every OnGUI. The presses and releases are then spent.
		/// </summary>
		public static void Frame ()
		{
			List<MonoBehaviour> scripts = new List<MonoBehaviour> ();
			foreach (GameObject o in GameObject.all)
			{
				if (o.activeInHierarchy)
				{
					scripts.AddRange (o.components.FindAll (c => c is MonoBehaviour).ConvertAll (c => (MonoBehaviour)c));
				}
			}
			foreach (MonoBehaviour script in scripts)
			{
				if (!script.started)
				{
					script.started = true;
					Call (script, "Start");
				}
			}
			Call (scripts, "Update");
			Call (scripts, "LateUpdate");
			Call (scripts, "OnGUI");
			Input.down = new bool[3];
			Input.up = new bool[3];
		}

		private static void Call (List<MonoBehaviour> scripts, string method)
		{
			foreach (MonoBehaviour script in scripts)
			{
				Call (script, method);
			}
		}

		private static void Call (MonoBehaviour script, string method)
		{
			MethodInfo info = script.GetType ().GetMethod (method, anyMethod, null, System.Type.EmptyTypes, null);
			if (info != null)
			{
				info.Invoke (script, null);
			}
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}
}
