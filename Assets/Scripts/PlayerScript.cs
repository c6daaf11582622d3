/*
 * Moves the player by a slider-set speed and a jump key, and shows the static health and kill
 * counts that zombie scripts change in the UI every frame.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class PlayerScript : MonoBehaviour {

	public static int Health;
	public static bool IsDead;
	public static int Kills;

	private float Speed;
	private bool Grounded;

	public Slider HealthUI;
	public Text number;
	public Text KillsUI;
	public Animator anim;
	private int jumpHash = Animator.StringToHash("Jump");

	public void OnCollisionEnter2D(Collision2D coll) {

  		if (coll.gameObject.tag == "ground")
        	Grounded = true;
    	
    }


    public void SliderMovment (  float Movment  ){

    	// Once health reaches zero, Update forces Speed to zero, so slider input can no longer
    	// move the player.
    	if( Health > 0 ){

    		Speed = Movment;
    	}
    	
    }
	// Use this for initialization
	public void Awake () {

		Kills = 0;
		Health = 100;
		IsDead = false;
		anim = GetComponent<Animator>();
		
	}
	
	// Update is called once per frame
	public void Update () {
	
		if( Health <= 0  ){
			Speed = 0;
			IsDead = true ;
		}

		HealthUI.value = Health;
		number.text = Health + "/100";
		KillsUI.text = "Kills:" + Kills;

		anim.SetFloat("Speed", Speed);

		// Speeds between -0.1 and 0.1 do nothing; a 180° yaw flips facing so local right points
		// left, which is why Speed is negated.
		if(Speed >= 0.1f){ 
			transform.eulerAngles = new Vector3(0, 0);
			transform.Translate(Vector2.right * Speed * Time.deltaTime);	
		}


		if(Speed <= -0.1f){
			transform.eulerAngles = new Vector3(0, 180);
			transform.Translate(Vector2.right * -Speed * Time.deltaTime);

		}

		if(  Input.GetKeyDown(KeyCode.Space)   ){
			transform.Translate(Vector2.up * 100* Time.deltaTime);
			
			anim.SetTrigger(jumpHash);
		}


	}	
}
