using System.Linq;
using UnityEngine;
using Xunit;

// Each script runs frame by frame in the example's scene, through the stand-in's loop. The engine
// is static, so the tests stay in this one class and run one at a time.
public class Trabajos {
	static void Cuadros (int n) {
		for (int i = 0; i < n; i++)
			Escena.Cuadro (Programa.cuadro);
	}

	static void Toque (float x, float y, TouchPhase fase = TouchPhase.Ended) {
		Escena.Cuadro (Programa.cuadro, new[] { new Touch (new Vector2 (x, y), fase) });
	}

	[Fact]
	public void botonExitSaleConCualquierToqueEncima () {
		Programa.Montar ("botonExit");
		Toque (3, 3);
		Assert.False (Application.pidioSalir);
		Toque (0, 0, TouchPhase.Began);
		Assert.True (Application.pidioSalir);
	}

	[Theory]
	[InlineData ("botonPlay")]
	[InlineData ("botonMenu")]
	public void cargaGameModeMedioSegundoDespuesDelClic (string script) {
		Programa.Montar (script);
		Toque (0, 0);
		Assert.True (Programa.clic.isPlaying);
		Cuadros (4);
		Assert.Null (Application.loadedLevelName);
		Cuadros (2);
		Assert.Equal ("gameMode", Application.loadedLevelName);
	}

	[Fact]
	public void botonMenuPracticeRoomEscondeElBannerYCarga () {
		Programa.Montar ("botonMenuPracticeRoom");
		Toque (0, 0);
		Assert.True (Programa.clic.isPlaying);
		Assert.False (Programa.publi.muestra);
		Assert.Equal ("gameMode", Application.loadedLevelName);
	}

	[Theory]
	[InlineData ("botonPracticeRoom", "practiceRoom")]
	[InlineData ("botonStart", "inGame")]
	[InlineData ("botonRetry", "inGame")]
	public void muestraLoadingYCarga (string script, string nivel) {
		Programa.Montar (script);
		Toque (0, 0);
		Assert.True (Programa.clic.isPlaying);
		Assert.Equal (new Vector3 (0, 0, 0), Programa.loading.transform.position);
		Assert.Equal (nivel, Application.loadedLevelName);
	}

	[Fact]
	public void botonRulesReturnVuelveLaCamaraCadaVezYSaleConEscape () {
		Programa.Montar ("botonRulesReturn");
		Time.timeScale = 0;
		for (int vez = 0; vez < 2; vez++) {
			Programa.camara.transform.position = new Vector3 (20, 0, -10);
			Toque (0, 0);
			Cuadros (4);
			Assert.Equal (20, Programa.camara.transform.position.x);
			Cuadros (2);
			Assert.Equal (new Vector3 (0, 0, -10), Programa.camara.transform.position);
		}
		Escena.Cuadro (Programa.cuadro, null, KeyCode.Escape);
		Assert.True (Application.pidioSalir);
	}

	// Quarter-second frames add up exactly, so with score 0 a zombie can only come on every 8th
	// frame (2 s > 1.9 s), and above 1000 on every 4th (1 s > 0.8 s).
	[Theory]
	[InlineData (0, 8)]
	[InlineData (2000, 4)]
	public void clonadorDeZombiesClonaASuRitmoHasta16 (int score, int cada) {
		Programa.Montar ("clonadorDeZombies");
		PlayerPrefs.SetInt ("score", score);
		for (int i = 1; i <= 400; i++) {
			int antes = PlayerPrefs.GetInt ("cantidadDeZombies");
			Escena.Cuadro (0.25f);
			if (PlayerPrefs.GetInt ("cantidadDeZombies") > antes)
				Assert.Equal (0, i % cada);
		}
		GameObject[] clones = Escena.objetos.Where (o => o.tag == "zombie").ToArray ();
		Assert.Equal (16, PlayerPrefs.GetInt ("cantidadDeZombies"));
		Assert.Equal (16, clones.Length);
		Assert.All (clones, c => Assert.Contains (Escena.objetos, s => s.name.StartsWith ("spawn") && s.transform.position.Equals (c.transform.position)));
	}

	// With the count kept at zero (every zombie killed), each of 200 attempts must spawn one; a roll
	// that falls on no spawn point loses it.
	[Fact]
	public void clonadorDeZombiesNoPierdeNingunIntento () {
		Programa.Montar ("clonadorDeZombies");
		PlayerPrefs.SetInt ("score", 2000);
		for (int i = 0; i < 800; i++) {
			PlayerPrefs.SetInt ("cantidadDeZombies", 0);
			Escena.Cuadro (0.25f);
		}
		Assert.Equal (200, Escena.objetos.Count (o => o.tag == "zombie"));
	}

	[Theory]
	[InlineData ("botonMenu")]
	[InlineData ("botonMenuPracticeRoom")]
	[InlineData ("botonPlay")]
	[InlineData ("botonPracticeRoom")]
	[InlineData ("botonRetry")]
	[InlineData ("botonRulesReturn")]
	[InlineData ("botonStart")]
	public void unToqueFueraOSinSoltarNoHaceNada (string script) {
		Programa.Montar (script);
		string antes = Programa.Estado ();
		Toque (3, 3);
		Toque (0, 0, TouchPhase.Began);
		Cuadros (10);
		Assert.Equal (antes, Programa.Estado ());
	}
}
