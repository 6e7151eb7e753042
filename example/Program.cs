// Plays Unity's part for one script of src/: builds a small scene around it, joins its public
// fields to the scene's objects, then runs the commands read from standard input as frames.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Programa {
	/// <summary>
	/// Seconds per frame. The printed time is frames run times this, and wait turns seconds into
	/// frames: wait 0.5 gives Math.Round(0.5 / 0.1) = 5 frames.
	/// </summary>
	public const float cuadro = 0.1f;
	public static Camera camara;
	public static AudioSource clic;
	public static GameObject loading;
	public static publicidad publi;

	public static int Main (string[] args) {
		// Montar must succeed before any frame runs, since it sets camara, clic, loading and
		// publi, which Estado reads after every command.
		if (args.Length != 1 || !Montar (args[0])) {
			Console.Error.WriteLine ("unknown script: " + string.Join (" ", args));
			return 1;
		}
		int cuadros = 0;
		string linea;
		// Reading stops at end of input or once a script has called Application.Quit, even with
		// lines left.
		while (!Application.pidioSalir && (linea = Console.ReadLine ()) != null) {
			string[] p = linea.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			string orden = p.Length > 0 ? p[0] : "";
			Touch[] toques = null;
			KeyCode[] teclas = new KeyCode[0];
			int n = 1;
			// A bad number makes float.Parse or int.Parse throw FormatException, so it is reported
			// like an unknown command and runs no frame; an empty line gets orden "" and ends up
			// there too.
			try {
				if (p.Length == 3 && (orden == "tap" || orden == "touch"))
					toques = new[] { new Touch (new Vector2 (Numero (p[1]), Numero (p[2])), orden == "tap" ? TouchPhase.Ended : TouchPhase.Began) };
				else if (p.Length == 1 && orden == "esc")
					teclas = new[] { KeyCode.Escape };
				else if (p.Length == 2 && orden == "score")
					PlayerPrefs.SetInt ("score", int.Parse (p[1], CultureInfo.InvariantCulture));
				else if (p.Length == 2 && orden == "wait")
					n = (int)Math.Round (Numero (p[1]) / cuadro);
				else
					throw new FormatException ();
			} catch (FormatException) {
				Console.Error.WriteLine ("unknown line: " + linea);
				continue;
			}
			// tap, touch, esc and score run one frame; only wait runs several, and it carries no
			// input.
			for (int i = 0; i < n; i++, cuadros++)
				Escena.Cuadro (cuadro, toques, teclas);
			Console.WriteLine ((cuadros * cuadro).ToString ("0.0", CultureInfo.InvariantCulture) + "s " + Estado ());
		}
		return 0;
	}

	static float Numero (string texto) {
		return float.Parse (texto, CultureInfo.InvariantCulture);
	}

	// A fresh scene: the main camera, and a 2x1 button at the origin with its click and the script.
	public static bool Montar (string script) {
		// Only types from the assembly holding botonExit that derive from MonoBehaviour are
		// accepted; any other name returns false before the scene is touched.
		Type tipo = typeof(botonExit).Assembly.GetType (script);
		if (tipo == null || !tipo.IsSubclassOf (typeof(MonoBehaviour)))
			return false;
		Escena.Nueva ();
		camara = new GameObject ("Main Camera").AddComponent<Camera> ();
		GameObject boton = new GameObject (script);
		// The rules lie at x = 20, where the return button waits with the camera.
		float x = script == "botonRulesReturn" ? 20 : 0;
		camara.transform.position = new Vector3 (x, 0, -10);
		boton.transform.position = new Vector3 (x, 0, 0);
		// The collider is centred on the button, so a point hits it when it lies within 1 unit in
		// x and 0.5 in y of the button.
		boton.AddComponent<BoxCollider2D> ().size = new Vector2 (2, 1);
		clic = boton.AddComponent<AudioSource> ();
		loading = new GameObject ("loading");
		loading.transform.position = new Vector3 (0, 20, 0);
		publi = new GameObject ("publicidad").AddComponent<publicidad> ();
		Dictionary<string, object> campos = new Dictionary<string, object> {
			{ "boton", clic }, { "camara", camara }, { "publi", publi }, { "loading", loading },
			{ "pivoteLoading", new GameObject ("pivoteLoading").transform },
			{ "zombie", new GameObject ("zombie") }, { "zombie2", new GameObject ("zombie2") }, { "zombie3", new GameObject ("zombie3") },
		};
		for (int i = 1; i <= 9; i++) {
			GameObject spawn = new GameObject ("spawn" + i);
			spawn.transform.position = new Vector3 (i - 5, 3, 0);
			campos["spawn" + i] = spawn;
		}
		// The script is added after every object it may reference exists, and each public field
		// whose name matches a key gets that object before its Start runs in the first frame.
		Component componente = boton.AddComponent (tipo);
		foreach (FieldInfo campo in tipo.GetFields ().Where (c => campos.ContainsKey (c.Name)))
			campo.SetValue (componente, campos[campo.Name]);
		return true;
	}

	// What the scene shows, but the time.
	public static string Estado () {
		return string.Format ("level={0} quit={1} click={2} camera={3} loading={4} banner={5} zombies={6}",
			Application.loadedLevelName ?? "none", Application.pidioSalir, clic.isPlaying, camara.transform.position,
			loading.transform.position, publi.muestra, PlayerPrefs.GetInt ("cantidadDeZombies"))
			+ string.Concat (Escena.objetos.Where (o => o.tag == "zombie").Select (o => " " + o.name + "@" + o.transform.position));
	}
}
