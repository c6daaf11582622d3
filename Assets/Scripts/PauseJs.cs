/*
 * Sets the global time scale and a static pause flag that ShootScript checks.
 */
using UnityEngine;

[System.Serializable]
public class PauseJs : MonoBehaviour {

	public static bool Puased;


	public void  Pause ( float time   ){


		Time.timeScale = time;

		if( time == 1  ){

			Puased = false;

		}

		if( time == 0  ){

			Puased = true;

		}


	}


}
