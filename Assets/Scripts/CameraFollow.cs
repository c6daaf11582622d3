using UnityEngine;

public class CameraFollow : MonoBehaviour
{
public float OffSet;
public GameObject target;
	void Awake ()
	{
		
	}
public bool follow;

	// Update is called once per frame
	void Update ()
	{
if(follow)
{
	// Z is pinned at -7 to keep the camera in front of the scene.
	transform.position = new Vector3(target.transform.position.x,target.transform.position.y,-7);
}
	}
}
