// Plain stand-in for the ad banner: no ad service, only whether the banner shows.
using UnityEngine;

public class publicidad : MonoBehaviour {
	public bool muestra = true;

	public void HideBanner () {
		muestra = false;
	}
}
