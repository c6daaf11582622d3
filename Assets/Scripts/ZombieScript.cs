/*
 * Walks a zombie toward the object named Player_Body, cuts the player's static health on a random
 * cooldown when within 1.3 units, and dies from a bomb or from bullet damage, raising the kill
 * count.
 */
using UnityEngine;

[System.Serializable]
public class DamageRange {
	public float MinDamage;
	public float MaxDamage;

}

[System.Serializable]
public class AttackRate {
	public float MinAttackRate;
	public float MaxAttackRate;	
}

[System.Serializable]
public class ZombieScript : MonoBehaviour {

	
	private bool ifRight;
	private bool Attacking;
	public Animator anim;
	public GameObject PlayerObject;
	private PlayerScript playerScript;
	public float Health;
	public DamageRange damageRange = new DamageRange();
	private float AttackDamage;
	public AttackRate attackRate = new AttackRate();
	public bool inLine;
	private float AttackRate;
	private float rate_time;
	public float Speed;
	private float Dist;

	public void Awake () {

		PlayerObject = GameObject.Find("Player_Body");
		playerScript = PlayerObject.GetComponent<PlayerScript>();
		anim = GetComponent<Animator>();

	}

	// Update is called once per frame
	public void Update () {

		// Equal x counts as left, so the zombie faces and walks left.
		if( transform.position.x >= PlayerObject.transform.position.x  ){

			ifRight = false;
		}

		if( transform.position.x < PlayerObject.transform.position.x  ){
			ifRight = true;
		}



		Dist = Vector2.Distance(PlayerObject.transform.position, transform.position);

		if( ifRight == true && Dist > 1.3f  ){

			transform.eulerAngles = new Vector3(0, 0);
			transform.Translate(Vector2.right * Speed * Time.deltaTime);
		}

		if( ifRight == false && Dist > 1.3f    ){

			transform.eulerAngles = new Vector3(0, 180);
			transform.Translate(Vector3.right * Speed * Time.deltaTime);
		}

		

		if(  Dist <= 1.3f   ){

			// rate_time uses the rate drawn at the previous hit (zero before the first), while the
			// damage drawn below applies to this hit.
			if( Time.time <= rate_time  ){

				anim.SetBool("Attacking", false);

			}else{


				anim.SetBool("Attacking", true);
				rate_time = Time.time + AttackRate;
				AttackDamage = Random.Range(damageRange.MinDamage, damageRange.MaxDamage);
				AttackRate = Random.Range(attackRate.MinAttackRate, attackRate.MaxAttackRate);
				// The cast truncates: for example, 100 - 7.6 = 92.4 becomes 92.
				PlayerScript.Health = (int) (PlayerScript.Health - AttackDamage) ;

			}


		}else{
			anim.SetBool("Attacking", false);

		}


		if( Health < 0   ){


			Destroy(gameObject);
			PlayerScript.Kills ++;

		}

	}

	public void Attack () {


		PlayerScript.Health = (int) (PlayerScript.Health - AttackDamage) ;


	}

	/// <summary>
	/// A Bomb kills at once and destroys both objects.
	/// </summary>
	public void OnTriggerEnter2D (Collider2D other) {

		if(  other.gameObject.tag == "Bomb"  ){

			Destroy(gameObject);
			Destroy(other.gameObject);
			PlayerScript.Kills ++;

		}

		// Integer Random.Range excludes its max, so a Bullet removes 3–5 health and a
		// BulletPistoal removes 1–2.
		if(  other.gameObject.tag == "Bullet"  ){

			Destroy(other.gameObject);
			Health -= Random.Range(3, 6);


		}

		if(  other.gameObject.tag == "BulletPistoal"  ){

			Destroy(other.gameObject);
			Health -= Random.Range(1, 3);


		}

	}


}
