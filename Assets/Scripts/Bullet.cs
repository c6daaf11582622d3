/*
 * Moves the spawned bullet along its local right axis each frame, and destroys it after a delay or
 * when it hits an Obstacle-tagged collider.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Bullet : MonoBehaviour {

    public float time = 1.2f;
    public float Speed = 85.0f;

    public IEnumerator Start () {
  		yield return new WaitForSeconds (time);
        Destroy(gameObject);
    }
    public void Update (){

    	transform.Translate(Vector2.right * Speed * Time.deltaTime);
     
    }
    public void OnCollisionEnter2D ( Collision2D other  ){

    	if( other.gameObject.tag == "Obstacle" ){

    		Destroy(gameObject);
    	}
    }
}
