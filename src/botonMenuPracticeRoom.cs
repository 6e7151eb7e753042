/*
 * When a touch ends over this object's own 2D collider, it plays the button sound, calls
 * HideBanner on publi and loads the gameMode scene in the same frame.
 */
using UnityEngine;

public class botonMenuPracticeRoom : MonoBehaviour {
	public AudioSource boton;
	public publicidad publi;

	void Start () {


	}
	
	void Update () {
		if (Input.touchCount > 0) {
						if (Input.GetTouch (0).phase == TouchPhase.Ended) {
								Vector3 Wpos = Camera.main.ScreenToWorldPoint (Input.GetTouch (0).position);
								Vector2 touchPos = new Vector2 (Wpos.x, Wpos.y);
								if (collider2D == Physics2D.OverlapPoint (touchPos)) {
										boton.Play ();
										publi.HideBanner();
										Application.LoadLevel("gameMode");
										
								}
						}
				}
		}
}
