// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI and the image-effect base class):
// only the members the game's scripts call, plus Host, which does the engine's part of sending
// Start, Update and OnGUI. Nothing is rendered; sound and the renderer only remember their calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		static bool Alive (Object o) { return !ReferenceEquals (o, null) && !o.destroyed; }
		public static implicit operator bool (Object o) { return Alive (o); }
		// As in the engine, a destroyed object equals null.
		public static bool operator == (Object a, Object b) { return ReferenceEquals (a, b) || (!Alive (a) && !Alive (b)); }
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public override bool Equals (object o) { return o is Object other && this == other; }
		public override int GetHashCode () { return base.GetHashCode (); }

		public static void Destroy (Object o)
		{
			// Destruction happens at once here; Unity defers Destroy to the end of the frame and
			// also destroys child objects, which this code leaves alive.
			o.destroyed = true;
			if (o is Component c)
				c.gameObject.components.Remove (c);
			if (o is GameObject go) {
				GameObject.all.Remove (go);
				go.components.ForEach (k => k.destroyed = true);
			}
		}

		public static void DontDestroyOnLoad (Object o) { }

		public static Object FindObjectOfType (Type type)
		{
			return GameObject.all.Where (go => go.activeInHierarchy).SelectMany (go => go.components).FirstOrDefault (type.IsInstanceOfType);
		}
	}

	public static class Resources
	{
		/// <summary>Every live object of the type, inactive ones too (no assets are loaded here).</summary>
		public static Object[] FindObjectsOfTypeAll (Type type)
		{
			return GameObject.all.SelectMany (go => go.components).Where (type.IsInstanceOfType).ToArray ();
		}
	}

	public class GameObject : Object
	{
		internal static List<GameObject> all = new List<GameObject> ();
		internal List<Component> components = new List<Component> ();
		public string name;
		public Transform transform;
		public bool activeSelf = true;

		public GameObject (string name)
		{
			this.name = name;
			all.Add (this);
			transform = AddComponent<Transform> ();
		}

		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive (bool value) { activeSelf = value; }

		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T ();
			c.gameObject = this;
			components.Add (c);
			// Awake runs here even on an inactive object, whereas Unity waits until the object
			// becomes active.
			c.Added ();
			return c;
		}

		public T GetComponent<T> () where T : Component
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public static GameObject Find (string name)
		{
			return all.FirstOrDefault (go => go.name == name && go.activeInHierarchy);
		}

		/// <summary>Calls the named method, private ones too, on each of this object's scripts.</summary>
		public void SendMessage (string methodName, params object[] args)
		{
			// This passes any number of arguments and does nothing if no script has the method;
			// Unity's SendMessage takes at most one argument and by default logs an error when
			// nothing receives it.
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour> ().ToArray ())
				b.Call (methodName, args);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string name { get { return gameObject.name; } }
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource> (); } }
		internal virtual void Added () { }
	}

	public class Transform : Component
	{
		Transform _parent;
		readonly List<Transform> children = new List<Transform> ();

		public Transform parent {
			get { return _parent; }
			set {
				_parent?.children.Remove (this);
				_parent = value;
				_parent?.children.Add (this);
			}
		}

		public int childCount { get { return children.Count; } }
		public Transform GetChild (int index) { return children [index]; }
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		// The engine runs Awake as soon as a script is added.
		internal override void Added () { Call ("Awake", null); }

		internal void Call (string methodName, object[] args)
		{
			MethodInfo m = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			m?.Invoke (this, args);
		}
	}

	/// <summary>The engine's part: the host drives frames and clicks through this.</summary>
	public static class Host
	{
		/// <summary>One frame: Start for active scripts not yet started, then Update, then OnGUI.</summary>
		public static void Frame ()
		{
			GUI.labels.Clear ();
			// OnGUI runs once per frame here; Unity calls it for each GUI event, usually more than
			// once a frame.
			foreach (string message in new[] { "Start", "Update", "OnGUI" })
				foreach (GameObject go in GameObject.all.ToArray ())
					foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour> ().ToArray ())
						if (go.activeInHierarchy && !b.destroyed && (message == "Start") != b.started) {
							b.started = true;
							b.Call (message, null);
						}
		}

		/// <summary>A frame with the pointer pressed at x, y (GUI coordinates).</summary>
		public static void Click (float x, float y)
		{
			GUI.click = new Vector3 (x, y, 0);
			Frame ();
			GUI.click = null;
		}

		/// <summary>No objects, empty prefs, no ads initialized or shown.</summary>
		public static void Reset ()
		{
			foreach (GameObject go in GameObject.all.ToArray ())
				Object.Destroy (go);
			PlayerPrefs.DeleteAll ();
			GUI.click = null;
			GUI.labels.Clear ();
			Application.openedURL = null;
			Application.quitRequested = false;
			Graphics.lastBlit = null;
			Advertisements.Advertisement.Reset ();
			GoogleMobileAds.Api.BannerView.shown = 0;
			GoogleMobileAds.Api.InterstitialAd.shown = 0;
		}
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public override string ToString () { return string.Format (CultureInfo.InvariantCulture, "({0}, {1}, {2})", x, y, z); }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public static class PlayerPrefs
	{
		public static readonly SortedDictionary<string, int> stored = new SortedDictionary<string, int> ();
		public static int GetInt (string key) { return GetInt (key, 0); }
		public static int GetInt (string key, int defaultValue) { return stored.TryGetValue (key, out int v) ? v : defaultValue; }
		public static void SetInt (string key, int value) { stored [key] = value; }
		public static bool HasKey (string key) { return stored.ContainsKey (key); }
		public static void DeleteAll () { stored.Clear (); }
		/// <summary>
		/// Values live only in process memory; Unity writes them to disk here.
		/// </summary>
		public static void Save () { }
	}

	public enum SystemLanguage { English, German }

	public static class Application
	{
		public static string openedURL;
		public static bool quitRequested;

		public static SystemLanguage systemLanguage {
			// Unity reports the device language from its full enum; here only German or English
			// comes out, taken from the current UI culture.
			get { return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "de" ? SystemLanguage.German : SystemLanguage.English; }
		}

		public static void OpenURL (string url)
		{
			Console.WriteLine ("Application.OpenURL " + url);
			openedURL = url;
		}

		// The process goes on; the request is only remembered.
		public static void Quit ()
		{
			Console.WriteLine ("Application.Quit");
			quitRequested = true;
		}
	}

	public static class Debug
	{
		public static void Log (object message) { Console.WriteLine ("Debug.Log " + message); }
	}

	public static class GUI
	{
		public static Vector3? click;
		public static readonly List<string> labels = new List<string> ();

		public static bool Button (Rect r, string text)
		{
			labels.Add (text);
			return click is Vector3 p && p.x >= r.x && p.x < r.x + r.width && p.y >= r.y && p.y < r.y + r.height;
		}
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying;
		public void Play () { isPlaying = true; }
	}

	public class Mesh
	{
		public Vector3[] vertices = new Vector3[0];
	}

	public class MeshFilter : Component
	{
		public Mesh mesh;
	}

	public class BoxCollider : Component
	{
		public Vector3 center;

		// Like the engine, a new collider is fitted to the object's mesh: center is its bounds' centre.
		internal override void Added ()
		{
			MeshFilter filter = gameObject.GetComponent<MeshFilter> ();
			if (filter == null || filter.mesh == null || filter.mesh.vertices.Length == 0)
				return;
			Vector3[] v = filter.mesh.vertices;
			center = new Vector3 ((v.Min (p => p.x) + v.Max (p => p.x)) / 2, (v.Min (p => p.y) + v.Max (p => p.y)) / 2, (v.Min (p => p.z) + v.Max (p => p.z)) / 2);
		}
	}

	public class Texture : Object
	{
		public string name;
		public Texture (string name) { this.name = name; }
		public override string ToString () { return name; }
	}

	public class RenderTexture : Texture
	{
		public RenderTexture (string name) : base (name) { }
	}

	public class Material : Object
	{
		readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture> ();
		public void SetTexture (string name, Texture value) { textures [name] = value; }
		public Texture GetTexture (string name) { return textures.TryGetValue (name, out Texture t) ? t : null; }
	}

	public static class Graphics
	{
		public static Tuple<Texture, RenderTexture, Material> lastBlit;
		public static void Blit (Texture source, RenderTexture dest, Material mat) { lastBlit = Tuple.Create (source, dest, mat); }
	}

	[AttributeUsage (AttributeTargets.Class)]
	public class ExecuteInEditMode : Attribute { }

	[AttributeUsage (AttributeTargets.Class)]
	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu (string menuName) { }
	}

	[AttributeUsage (AttributeTargets.Field)]
	public class HideInInspector : Attribute { }
}

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text;
	}
}

/// <summary>The engine's image-effect base: the material is made once and kept.</summary>
public class ImageEffectBase : UnityEngine.MonoBehaviour
{
	UnityEngine.Material _material;
	protected UnityEngine.Material material { get { return _material ?? (_material = new UnityEngine.Material ()); } }
}
