/*
 * Shows a counter that rises by 0.1 per second of scaled game time.
 */
using UnityEngine;
using UnityEngine.UI;
public class TimeScript : MonoBehaviour
{
public Text TimeUi;
public float time;

	void Update ()
	{
		TimeUi.text = "" + time;
		time += 0.1f * Time.deltaTime;
	}
}
