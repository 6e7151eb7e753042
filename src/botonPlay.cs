/*
 * When a touch ends over this object's 2D collider, it plays the button sound and sets espera so a
 * timer starts.
 */
using UnityEngine;

public class botonPlay : MonoBehaviour {
	public AudioSource boton;
	private bool espera=false;
	private float tiempo;

	void Start () {


	}
	
	void Update () {
		if (espera) {
						tiempo +=Time.deltaTime;
				}
		// Once the timer passes 0.5 seconds, gameMode loads; the delay leaves the tap sound time
		// to be heard first.
		if (tiempo > 0.5) {
						Application.LoadLevel("gameMode");
				}
		if (Input.touchCount > 0) {
						if (Input.GetTouch (0).phase == TouchPhase.Ended) {
								Vector3 Wpos = Camera.main.ScreenToWorldPoint (Input.GetTouch (0).position);
								Vector2 touchPos = new Vector2 (Wpos.x, Wpos.y);
								if (collider2D == Physics2D.OverlapPoint (touchPos)) {
										boton.Play ();
									espera=true;

								}
						}
				}
		}
}
