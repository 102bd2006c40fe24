/*
 * Marks its game object to survive scene loads, so it persists across scenes.
 */
using UnityEngine;

public class BgSoundScript : MonoBehaviour {

	void Start ()
	{

		DontDestroyOnLoad (gameObject);
	}

	void Update () 
	{
	}
}
