/*
 * Runs the process-selection screen. Start fixes a 3:2 camera aspect and bounces the two lights,
 * the Button and the select-the-process title into place over 4.7 s. Select_Left and Select_Right
 * store the choice as GameManager.Instance.select_Scene 1 or 2 and bounce the next object in;
 * power_generation_script later shows bg_3 when the value is 2. NextScene_Btn loads LoadingScene
 * with SceneNumber 2, and Escape returns to the Main scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;


public class selection_scene : MonoBehaviour
{
	
	// Use this for initialization
	void Start () {
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BannerTop);
		
		Camera.main.aspect=1.5f;
		// Start_Action waits 0.1 s before tweening, so the objects begin to move a moment after
		// the scene starts.
		StartCoroutine(Start_Action());
	
	}

	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape)) 
		{
			SceneManager.LoadScene("Main");
		}
		
	

	
	}
	
	IEnumerator Start_Action()
	{
		yield return new WaitForSeconds (0.1f);
		iTween.MoveTo(GameObject.Find("blu_light"), iTween.Hash("x",-2.333115f, "y",1.68f,"time",4.7f, "easeType", iTween.EaseType.easeOutBounce));
		iTween.MoveTo(GameObject.Find("red_light"), iTween.Hash("x",2.77f,"y",1.68f,"time",4.7f, "easeType", iTween.EaseType.easeOutBounce));
		iTween.MoveTo(GameObject.Find("Button"), iTween.Hash("x",0f,"y",0f,"time",4.7f, "easeType", iTween.EaseType.easeOutBounce));
		iTween.MoveTo(GameObject.Find("select-the-process"), iTween.Hash("x",0f,"y",-2.861274f,"time",4.7f, "easeType", iTween.EaseType.easeOutBounce));

		yield return new WaitForSeconds (4.7f);
	}
	
	IEnumerator Select_Right()
	{
		
		yield return new WaitForSeconds (0.1f);
		GameObject.Find("clicks").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x",-0.5f, "y",-0.7f,"time",4.7f, "easeType", iTween.EaseType.easeOutBounce));
		// Either side reveals the same next object; only the stored select_Scene differs, and a
		// later choice overwrites an earlier one.
		GameManager.Instance.select_Scene = 2;
		
		
	}
	
	IEnumerator Select_Left()
	{
		yield return new WaitForSeconds (0.1f);
		GameObject.Find("clicks").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x",-0.5f, "y",-0.7f,"time",4.7f, "easeType", iTween.EaseType.easeOutBounce));
		GameManager.Instance.select_Scene = 1;
		
	}
	
	IEnumerator NextScene_Btn()

	{
		
		yield return new WaitForSeconds (0.1f);
		GameObject.Find("clicks").GetComponent<AudioSource>().Play();
		SceneManager.LoadScene("LoadingScene");
		// Assigned after LoadScene, but in the same frame, so the value is in place before
		// LoadingScene begins.
		LoadingScene.SceneNumber = 2;
		
		
	}
	
	
	
}
