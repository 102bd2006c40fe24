using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Loading screen: opens the scene whose build index the caller left in SceneNumber.
/// </summary>
public class LoadingScene : MonoBehaviour {

	public static int SceneNumber;

	void Start () {
		SceneManager.LoadScene (SceneNumber);
	}
}
