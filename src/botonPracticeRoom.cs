/*
 * When the first touch ends over this object's own 2D collider, it plays the button sound, moves
 * the loading object to pivoteLoading's position and then loads the practiceRoom scene.
 */
using UnityEngine;

public class botonPracticeRoom : MonoBehaviour {
	public Transform pivoteLoading;
	public GameObject loading;
	public AudioSource boton;
	void Start () {
	
	}
	
	void Update () {
		if (Input.touchCount > 0) {
				if (Input.GetTouch(0).phase == TouchPhase.Ended){
				Vector3 Wpos = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
						Vector2 touchPos =new Vector2(Wpos.x,Wpos.y);
						if (collider2D == Physics2D.OverlapPoint(touchPos))
						{
					boton.Play();
					loading.transform.position=pivoteLoading.position;
							Application.LoadLevel("practiceRoom");
							
							
						}
				}
		}
	}
}
