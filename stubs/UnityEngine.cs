// Plain stand-in for the parts of the Unity engine that the scripts in src/ call, and the few
// members a host needs to make objects, feed input and run frames (Escena). It is not Unity.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;

		/// <summary>
		/// The copy is a new GameObject with only a Transform, the original's tag and the given
		/// position and rotation; Unity clones every component, and this stub also requires the
		/// original to be a GameObject.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject copia = new GameObject (original.name + "(Clone)");
			copia.tag = ((GameObject)original).tag;
			copia.transform.position = position;
			copia.transform.rotation = rotation;
			return copia;
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> componentes = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Escena.objetos.Add (this);
		}

		public T AddComponent<T> () where T : Component {
			return (T)AddComponent (typeof(T));
		}

		public Component AddComponent (Type tipo) {
			Component c = (Component)Activator.CreateInstance (tipo);
			c.gameObject = this;
			componentes.Add (c);
			return c;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Collider2D collider2D { get { return gameObject.componentes.OfType<Collider2D> ().FirstOrDefault (); } }
	}

	public class Behaviour : Component {
	}

	public class MonoBehaviour : Behaviour {
		internal bool iniciado;
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation;
	}

	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3 (Vector2 v) {
			return new Vector3 (v.x, v.y, 0);
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString () {
			return string.Format (System.Globalization.CultureInfo.InvariantCulture, "({0:0.0}, {1:0.0}, {2:0.0})", x, y, z);
		}
	}

	public struct Quaternion {
	}

	public class Camera : Behaviour {
		/// <summary>
		/// The first Camera in the scene, whatever its tag; Unity returns the first enabled camera
		/// tagged MainCamera.
		/// </summary>
		public static Camera main {
			get { return Escena.Componentes<Camera> ().FirstOrDefault (); }
		}

		// One world unit a screen pixel, shifted by the camera's x and y.
		public Vector3 ScreenToWorldPoint (Vector3 position) {
			return new Vector3 (position.x + transform.position.x, position.y + transform.position.y, position.z);
		}
	}

	public enum TouchPhase { Began, Ended }

	public enum KeyCode { Escape }

	public struct Touch {
		public Vector2 position;
		public TouchPhase phase;

		public Touch (Vector2 position, TouchPhase phase) {
			this.position = position;
			this.phase = phase;
		}
	}

	public static class Input {
		internal static Touch[] toques = new Touch[0];
		internal static KeyCode[] teclas = new KeyCode[0];

		public static int touchCount { get { return toques.Length; } }

		public static Touch GetTouch (int index) {
			return toques[index];
		}

		public static bool GetKeyDown (KeyCode key) {
			return teclas.Contains (key);
		}
	}

	public class Collider2D : Behaviour {
	}

	public class BoxCollider2D : Collider2D {
		public Vector2 size;

		internal bool Contiene (Vector2 p) {
			return Math.Abs (p.x - transform.position.x) <= size.x / 2 && Math.Abs (p.y - transform.position.y) <= size.y / 2;
		}
	}

	public static class Physics2D {
		public static Collider2D OverlapPoint (Vector2 point) {
			// Only box colliders are tested, the first in scene order that contains the point;
			// Unity checks every 2D collider type.
			return Escena.Componentes<BoxCollider2D> ().FirstOrDefault (c => c.Contiene (point));
		}
	}

	public class AudioSource : Behaviour {
		public bool isPlaying { get; private set; }

		public void Play () {
			// isPlaying stays true from here on; in Unity it goes false when the clip ends.
			isPlaying = true;
		}
	}

	public static class Application {
		public static string loadedLevelName;
		// Set by Quit; the host reads it and stops.
		public static bool pidioSalir;

		public static void LoadLevel (string name) {
			// Only the name is recorded and the scene's objects stay; Unity replaces the scene.
			loadedLevelName = name;
		}

		public static void Quit () {
			pidioSalir = true;
		}
	}

	public static class Time {
		public static float timeScale = 1;
		internal static float duracion;

		public static float deltaTime { get { return duracion * timeScale; } }
	}

	public static class PlayerPrefs {
		static readonly Dictionary<string, int> valores = new Dictionary<string, int> ();

		public static int GetInt (string key) {
			int valor;
			return valores.TryGetValue (key, out valor) ? valor : 0;
		}

		public static void SetInt (string key, int value) {
			valores[key] = value;
		}

		internal static void Borrar () {
			valores.Clear ();
		}
	}

	public static class Random {
		static readonly System.Random generador = new System.Random ();

		public static float value { get { return (float)generador.NextDouble (); } }
	}

	// The host's side of the engine: the scene's objects and its frame loop.
	public static class Escena {
		public static readonly List<GameObject> objetos = new List<GameObject> ();

		internal static IEnumerable<T> Componentes<T> () {
			return objetos.SelectMany (o => o.componentes).OfType<T> ();
		}

		public static void Nueva () {
			objetos.Clear ();
			Input.toques = new Touch[0];
			Input.teclas = new KeyCode[0];
			PlayerPrefs.Borrar ();
			Application.loadedLevelName = null;
			Application.pidioSalir = false;
			Time.timeScale = 1;
		}

		// One frame of the given length with the given input: each script's Start once before its
		// first Update, then every script's Update; the input lasts this frame only.
		public static void Cuadro (float duracion, Touch[] toques = null, params KeyCode[] teclas) {
			Time.duracion = duracion;
			Input.toques = toques ?? new Touch[0];
			Input.teclas = teclas;
			List<MonoBehaviour> scripts = Componentes<MonoBehaviour> ().ToList ();
			foreach (MonoBehaviour s in scripts.Where (s => !s.iniciado)) {
				s.iniciado = true;
				Llamar (s, "Start");
			}
			foreach (MonoBehaviour s in scripts)
				Llamar (s, "Update");
			Input.toques = new Touch[0];
			Input.teclas = new KeyCode[0];
		}

		static void Llamar (MonoBehaviour script, string metodo) {
			MethodInfo m = script.GetType ().GetMethod (metodo, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null)
				m.Invoke (script, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}
}
