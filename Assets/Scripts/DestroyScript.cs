/*
 * Destroys its own object once the inspector-set delay in seconds has passed.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class DestroyScript : MonoBehaviour {

	public float time;
		
    public IEnumerator Start () {
    	
  		yield return new WaitForSeconds (time);
        Destroy(gameObject);
    }
}
