/*
 * Logs the received float and sets the SparksEffect particle mode to 1 through Config.
 */
using UnityEngine;
using torvatro;

public class eventScript : MonoBehaviour
{
	public void PrintFloat (float theValue)
	{
		Debug.Log("PrintFloat is called with a value of " + theValue);
		Config._Particle_Mode ("SparksEffect", 1);
	}

}
