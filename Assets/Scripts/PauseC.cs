/*
 * Sets the global time scale and records whether the game is paused.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;

public class PauseC : MonoBehaviour
{
	public bool Puased;
	public void Pause(float time)
	{
		Time.timeScale = time;
		// Any scale other than exactly 0 or 1 leaves Puased unchanged.
		if (time == 1)
		{
			Puased = false;
		}
		if (time == 0)
		{
			Puased = true;
		}
	}

}
