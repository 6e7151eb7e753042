/*
 * Quits the application as soon as the first touch, in any phase, lands on this object's own 2D
 * collider.
 */
using UnityEngine;

public class botonExit : MonoBehaviour {

	void Start () {
	
	}

	void Update () {

				if (Input.touchCount > 0) {
						Vector3 Wpos = Camera.main.ScreenToWorldPoint (Input.GetTouch (0).position);
								Vector2 touchPos = new Vector2 (Wpos.x, Wpos.y);
								if (collider2D == Physics2D.OverlapPoint (touchPos)) {
				
										Application.Quit ();
								}
				 
				}
		}
}
