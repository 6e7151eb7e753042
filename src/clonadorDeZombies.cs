/*
 * Spawns zombie prefabs at nine scene points on a timer whose interval shortens as the stored
 * score rises, and keeps a running count of spawns in PlayerPrefs under cantidadDeZombies. Start
 * zeroes that count. Each Update picks the interval from the score, adds frame time and calls
 * Clonar once the interval has passed and the count is at most 15. Clonar resets the timer and
 * draws two random numbers, one choosing which of three prefabs and the other choosing the spawn
 * point. It then bumps the count and tags the clone.
 */
using UnityEngine;

public class clonadorDeZombies : MonoBehaviour {
	/// <summary>
	/// Both values lie in 0 to 10: random picks the spawn point band and random2 picks the prefab.
	/// </summary>
	private float random;
	private float random2;
	public GameObject zombie;
	public GameObject zombie2;
	public GameObject zombie3;
	public GameObject spawn1;
	public GameObject spawn2;
	public GameObject spawn3;
	public GameObject spawn4;
	public GameObject spawn5;
	public GameObject spawn6;
	public GameObject spawn7;
	public GameObject spawn8;
	public GameObject spawn9;
	/// <summary>
	/// Seconds since the last Clonar call; this keeps growing while the count holds spawning back.
	/// </summary>
	private float tiempo=0; 
	/// <summary>
	/// Seconds between spawns. It starts at 1.9, and Update only ever lowers it, never restoring it
	/// within this object's life.
	/// </summary>
	private float tasaDeClonacion=1.9f;
	
	// Use this for initialization
	void Start () {
		// Resets the shared count on scene start so a value left in PlayerPrefs from an earlier
		// run does not hold back spawning.
		PlayerPrefs.SetInt ("cantidadDeZombies", 0);
	}
	
	// Update is called once per frame
	void Update () {
		// The thresholds run in rising order, so the highest one passed wins. For a score of 350
		// the interval becomes 1.5 and then 1.3, giving a spawn about every 1.3 seconds.
		if (PlayerPrefs.GetInt ("score") > 180) {
						tasaDeClonacion=1.5f;

				}
		if (PlayerPrefs.GetInt ("score") > 300) {
			tasaDeClonacion=1.3f;
			
		}
		if (PlayerPrefs.GetInt ("score") >500) {
			tasaDeClonacion=1.0f;
			
		}
		if (PlayerPrefs.GetInt ("score") >1000) {
			tasaDeClonacion=0.8f;
			
		}
		tiempo+=Time.deltaTime;
		if (tiempo > tasaDeClonacion) {
						// Because the limit is "at most 15", this check still lets the count reach
						// 16. While the cap blocks spawning, tiempo keeps growing, so a spawn
						// happens on the first frame the count is back to 15 or less.
						if (PlayerPrefs.GetInt("cantidadDeZombies")<=15){
						Clonar();

						}
				}
	}
	void Clonar()
	{
		// Reset first so the next interval is measured from this attempt.
		tiempo=0;
		// Random.value lies in [0,1], so both draws lie in [0,10].
		random=Random.value*10;
		random2=Random.value*10;
		// random2 in (2,6] picks zombie, above 6 picks zombie3 and below 2 picks zombie2. So
		// zombie and zombie3 each take about 40% of spawns and zombie2 about 20%.
		if (random2 > 2.0f && random2 <= 6.0f) {
						// Each unit band of random maps to one spawn point, in order; spawn5 takes (4,6].
						if(random>0 && random<=1.0f){
						// Each branch bumps the count before instantiating, clones with this
						// object's rotation and tags the clone zombie.
						PlayerPrefs.SetInt("cantidadDeZombies",PlayerPrefs.GetInt("cantidadDeZombies")+1);
						GameObject clon=Instantiate (zombie, spawn1.transform.position, this.transform.rotation) as GameObject;
						clon.tag="zombie";
		}
		if(random>1.0f && random<=2.0f){
			PlayerPrefs.SetInt("cantidadDeZombies",PlayerPrefs.GetInt("cantidadDeZombies")+1);
			GameObject clon=Instantiate (zombie, spawn2.transform.position, this.transform.rotation) as GameObject;
			clon.tag="zombie";
		}
		if(random>2.0f && random<=3.0f){
			PlayerPrefs.SetInt("cantidadDeZombies",PlayerPrefs.GetInt("cantidadDeZombies")+1);
			GameObject clon=Instantiate (zombie, spawn3.transform.position, this.transform.rotation) as GameObject;
			clon.tag="zombie";
		}
		if(random>3.0f && random<=4.0f){
			PlayerPrefs.SetInt("cantidadDeZombies",PlayerPrefs.GetInt("cantidadDeZombies")+1);
			GameObject clon=Instantiate (zombie, spawn4.transform.position, this.transform.rotation) as GameObject;
			clon.tag="zombie";
		}
		if(random>4.0f && random<=6.0f){
			PlayerPrefs.SetInt("cantidadDeZombies",PlayerPrefs.GetInt("cantidadDeZombies")+1);
			GameObject clon=Instantiate (zombie, spawn5.transform.position, this.transform.rotation) as GameObject;
			clon.tag="zombie";
		}
		if(random>6.0f && random<=7.0f){
			PlayerPrefs.SetInt("cantidadDeZombies",PlayerPrefs.GetInt("cantidadDeZombies")+1);
			GameObject clon=Instantiate (zombie, spawn6.transform.position, this.transform.rotation) as GameObject;
			clon.tag="zombie";
		}
		if(random>7.0f && random<=8.0f){
			PlayerPrefs.SetInt("cantidadDeZombies",PlayerPrefs.GetInt("cantidadDeZombies")+1);
			GameObject clon=Instantiate (zombie, spawn7.transform.position, this.transform.rotation) as GameObject;
			clon.tag="zombie";
		}
		if(random>8.0f && random<=9.0f){
			PlayerPrefs.SetInt("cantidadDeZombies",PlayerPrefs.GetInt("cantidadDeZombies")+1);
			GameObject clon=Instantiate (zombie, spawn8.transform.position, this.transform.rotation) as GameObject;
			clon.tag="zombie";
		}
		if(random>9.0f && random<=10.0f){
			PlayerPrefs.SetInt("cantidadDeZombies",PlayerPrefs.GetInt("cantidadDeZombies")+1);
			GameObject clon=Instantiate (zombie, spawn9.transform.position, this.transform.rotation) as GameObject;
			clon.tag="zombie";

		}

				}
		// Uses the same point mapping as the zombie branch, with zombie3 as the prefab. For
		// example, random2 of 7.3 and random of 4.5 place zombie3 at spawn5.
		if (random2 > 6.0f) {
			if(random>0 && random<=1.0f){
				PlayerPrefs.SetInt("cantidadDeZombies",PlayerPrefs.GetInt("cantidadDeZombies")+1);
				GameObject clon=Instantiate (zombie3, spawn1.transform.position, this.transform.rotation) as GameObject;
				clon.tag="zombie";
			}
			if(random>1.0f && random<=2.0f){
				PlayerPrefs.SetInt("cantidadDeZombies",PlayerPrefs.GetInt("cantidadDeZombies")+1);
				GameObject clon=Instantiate (zombie3, spawn2.transform.position, this.transform.rotation) as GameObject;
				clon.tag="zombie";
			}
			if(random>2.0f && random<=3.0f){
				PlayerPrefs.SetInt("cantidadDeZombies",PlayerPrefs.GetInt("cantidadDeZombies")+1);
				GameObject clon=Instantiate (zombie3, spawn3.transform.position, this.transform.rotation) as GameObject;
				clon.tag="zombie";
			}
			if(random>3.0f && random<=4.0f){
				PlayerPrefs.SetInt("cantidadDeZombies",PlayerPrefs.GetInt("cantidadDeZombies")+1);
				GameObject clon=Instantiate (zombie3, spawn4.transform.position, this.transform.rotation) as GameObject;
				clon.tag="zombie";
			}
			if(random>4.0f && random<=6.0f){
				PlayerPrefs.SetInt("cantidadDeZombies",PlayerPrefs.GetInt("cantidadDeZombies")+1);
				GameObject clon=Instantiate (zombie3, spawn5.transform.position, this.transform.rotation) as GameObject;
				clon.tag="zombie";
			}
			if(random>6.0f && random<=7.0f){
				PlayerPrefs.SetInt("cantidadDeZombies",PlayerPrefs.GetInt("cantidadDeZombies")+1);
				GameObject clon=Instantiate (zombie3, spawn6.transform.position, this.transform.rotation) as GameObject;
				clon.tag="zombie";
			}
			if(random>7.0f && random<=8.0f){
				PlayerPrefs.SetInt("cantidadDeZombies",PlayerPrefs.GetInt("cantidadDeZombies")+1);
				GameObject clon=Instantiate (zombie3, spawn7.transform.position, this.transform.rotation) as GameObject;
				clon.tag="zombie";
			}
			if(random>8.0f && random<=9.0f){
				PlayerPrefs.SetInt("cantidadDeZombies",PlayerPrefs.GetInt("cantidadDeZombies")+1);
				GameObject clon=Instantiate (zombie3, spawn8.transform.position, this.transform.rotation) as GameObject;
				clon.tag="zombie";
			}
			if(random>9.0f && random<=10.0f){
				PlayerPrefs.SetInt("cantidadDeZombies",PlayerPrefs.GetInt("cantidadDeZombies")+1);
				GameObject clon=Instantiate (zombie3, spawn9.transform.position, this.transform.rotation) as GameObject;
				clon.tag="zombie";
				
			}
			
		}
			// zombie2 uses a different map: spawn1 gets (0,4], spawn2 (4,6], spawn3 (6,7], spawn8
			// (7,9] and spawn9 (9,10]. So spawn4 to spawn7 never receive it.
			if (random2 < 2.0f) {
				if(random>0 && random<=4.0f){
					PlayerPrefs.SetInt("cantidadDeZombies",PlayerPrefs.GetInt("cantidadDeZombies")+1);
					GameObject clon=Instantiate (zombie2, spawn1.transform.position, this.transform.rotation) as GameObject;
					clon.tag="zombie";
				}
				if(random>4.0f && random<=6.0f){
					PlayerPrefs.SetInt("cantidadDeZombies",PlayerPrefs.GetInt("cantidadDeZombies")+1);
					GameObject clon=Instantiate (zombie2, spawn2.transform.position, this.transform.rotation) as GameObject;
					clon.tag="zombie";
				}
				if(random>6.0f && random<=7.0f){
					PlayerPrefs.SetInt("cantidadDeZombies",PlayerPrefs.GetInt("cantidadDeZombies")+1);
					GameObject clon=Instantiate (zombie2, spawn3.transform.position, this.transform.rotation) as GameObject;
					clon.tag="zombie";
				}
				if(random>7.0f && random<=9.0f){
					PlayerPrefs.SetInt("cantidadDeZombies",PlayerPrefs.GetInt("cantidadDeZombies")+1);
					GameObject clon=Instantiate (zombie2, spawn8.transform.position, this.transform.rotation) as GameObject;
					clon.tag="zombie";
				}
				if(random>9.0f && random<=10.0f){
					PlayerPrefs.SetInt("cantidadDeZombies",PlayerPrefs.GetInt("cantidadDeZombies")+1);
					GameObject clon=Instantiate (zombie2, spawn9.transform.position, this.transform.rotation) as GameObject;
					clon.tag="zombie";
				}
			}

		
	}
}
