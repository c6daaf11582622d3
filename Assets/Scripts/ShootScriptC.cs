/*
 * Fires one bullet and muzzle flash per shoot request while ammo lasts, and shows the ammo count
 * every frame. ShootButton sets the request only when the game is unpaused and this gun is
 * equipped, and Update consumes it.
 */
using UnityEngine;
using UnityEngine.UI;
public class ShootScriptC : MonoBehaviour
{
	public GameObject GameManeger;
	PauseC pausec;
public int Ammo;
public Text AmmoText;

public Transform Bullet;
public Transform Spawn;
public bool Shoot;
public bool Equipped;
	public GameObject Arms;
	WeapongSystom weapongsystom;
	public Transform MuzzleFlash;

public Animator anim;
public void AmmoPack(int AmmoToGive)
{
	Ammo =  AmmoToGive;
}
	void Awake()
	{
	weapongsystom = Arms.GetComponent<WeapongSystom>();
	
	
	if (gameObject.name == "GunPistol")
	{
		Equipped = true;
	}
	pausec = GameManeger.GetComponent<PauseC>();
	}
	public void Equip(bool Gun)
	{
		Equipped = Gun;
	}

public void ShootButton(bool ShootButton)
{
	if (!pausec.Puased)
	{
	if (Equipped == true)
	{
	Shoot = ShootButton; 
	}
}
}
	void Update()
	{
		AmmoText.text = "Ammo " + Ammo;
		if (Shoot == true)
		{
			if (Ammo > 0)
			{
			// At zero ammo the request stays set, so a later AmmoPack fires immediately.
			Shoot = false;
		Instantiate(Bullet, Spawn.position, Spawn.rotation);
				Instantiate(MuzzleFlash, Spawn.position, Spawn.rotation);
				Ammo -= 1;
			}
		}
	}
}
