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

		var i = true ;

		if(  PauseJs.Puased == false &&  Eqipped == i  ){
			Shoot = ShootBut;
		}

	}


	public void Update(){

		var i = true ;

		if( Shoot == i  ){

			Instantiate(Bullet, Spawn.position, Spawn.rotation);
			Instantiate(MuzzleFlash, Spawn.position, Spawn.rotation);
			Shoot = false;

		}

	}	
}
