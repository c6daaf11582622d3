/*
 * Loads the scene with the given build index when LoadLevel is called.
 */
using UnityEngine;

public class LevelButtonScript : MonoBehaviour
{

public void LoadLevel(int Level)
{
	Application.LoadLevel(Level);
}
}
