/*
 * Tracks the selected weapon (pistol, rifle or melee) through the HandGun and Rifle flags. The
 * switch methods only change those flags and the animator's Melee flag. Each frame, Update
 * activates the matching gun object and sets the animator's HandGun and Rifle flags.
 */
using UnityEngine;

public class WeapongSystom : MonoBehaviour
{
public bool HandGun;
public bool Rifle;

public GameObject GunObject;
	ShootScriptC shootscriptc;
void Awake()
{
HandGun = true;
	GunObject = HandGunObject;
	
	shootscriptc = GunObject.GetComponent<ShootScriptC>();
	
	animator = GetComponent<Animator>();
}

public GameObject HandGunObject;
public GameObject RifleObject;

Animator animator;
public void SwitchGunToPistal()
{
	HandGun = true;
	Rifle = false;
	animator.SetBool("Melee",false);
		
}
public void SwitchGunToRifle()
{
	HandGun = false;
	Rifle = true;
	animator.SetBool("Melee",false);
}
/// <summary>
/// Clearing both flags means Update stops changing anything, so the last gun's objects and animator
/// flags stay as they were.
/// </summary>
public void Melee()
{
	HandGun = false;
	Rifle = false;	
	animator.SetBool("Melee",true);
}
void Update()
{
	if (HandGun == true)
	{
		GunObject = HandGunObject;
		
		animator.SetBool("HandGun",true);
		animator.SetBool("Rifle",false);
		
		RifleObject.SetActive(false);
		HandGunObject.SetActive(true);
	}
	if (Rifle == true)
	{
		GunObject = RifleObject;
		
		animator.SetBool("HandGun",false);
		animator.SetBool("Rifle",true);
		
		RifleObject.SetActive(true);
		HandGunObject.SetActive(false);
		
	}
		
}
}
