/*
 * Stores a fire request from the UI only while unpaused and equipped; the next Update spawns one
 * bullet and one muzzle flash at Spawn, then clears the request.
 */
using UnityEngine;

[System.Serializable]
public class ShootScript : MonoBehaviour {

    public Transform Bullet;
	public Transform Spawn;
	public bool Shoot;
	public bool Eqipped;
	public Transform MuzzleFlash;
	public Animator anim;

	public void ShootBuT ( bool ShootBut  ){

		if(  PauseJs.Puased == false &&  Eqipped == true  ){
			Shoot = ShootBut;
		}

	}


	public void Update(){

		if( Shoot == true  ){

			Instantiate(Bullet, Spawn.position, Spawn.rotation);
			Instantiate(MuzzleFlash, Spawn.position, Spawn.rotation);
			Shoot = false;

		}

	}	
}
