/*
 * On start it sets normal time scale, and it quits on the Escape key. A tap ending on its 2D
 * collider plays a sound, and half a second later camara moves back to (0,0,-10).
 */
using UnityEngine;

public class botonRulesReturn : MonoBehaviour {
	public AudioSource boton;
	public Camera camara;
	private bool espera=false;
	private float tiempo;

	void Start () {
		
		Time.timeScale=1;

	}
	
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
						Application.Quit ();
				}
		if (espera) {
						tiempo +=Time.deltaTime;
				}
		if (tiempo > 0.5) {
						camara.transform.position= new Vector3(0,0,-10);
						// Clearing both the flag and the timer lets the button work again on the
						// next tap.
						espera=false;
						tiempo=0;
				}
		if (Input.touchCount > 0) {
			if (Input.GetTouch(0).phase == TouchPhase.Ended){
				Vector3 Wpos = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
				Vector2 touchPos =new Vector2(Wpos.x,Wpos.y);
				if (collider2D == Physics2D.OverlapPoint(touchPos))
				{
					boton.Play();
					espera=true;


				}
			}
		}
	}
}
