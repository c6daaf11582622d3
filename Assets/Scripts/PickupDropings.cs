/*
 * Destroys any trigger object named exactly AmmoPickUp when this object's 2D collider enters it.
 */
using UnityEngine;

public class PickupDropings : MonoBehaviour
{
	public GameObject Gun;
	WeapongSystom weapongsystom;
void Awake()
{
	weapongsystom = Gun.GetComponent<WeapongSystom>();
}
void OnTriggerEnter2D(Collider2D other)
{
	if(other.gameObject.name == "AmmoPickUp")
	{
	Destroy(other.gameObject);
	}
}
}
