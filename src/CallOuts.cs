/*
 * After a 0.1 s pause, slides the object named Callouts to local y 1 over 2.5 s, then on to local
 * y 4.5 over the next 2.5 s.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Call outs.
/// </summary>
public class CallOuts : MonoBehaviour {

	void Start () {

		StartCoroutine (startaction());
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    IEnumerator startaction()
    {
        yield return new WaitForSeconds(.1f);

        iTween.MoveTo(GameObject.Find("Callouts"), iTween.Hash("y", 1f, "time", 2.5f, "easetype",
            iTween.EaseType.linear, "islocal", true));
		
		// Waiting the full tween time lets the first move finish before the second starts.
		yield return new WaitForSeconds(2.5f);
		
		iTween.MoveTo(GameObject.Find("Callouts"), iTween.Hash("y", 4.5f, "time", 2.5f, "easetype",
iTween.EaseType.linear, "islocal", true));

    }
}
