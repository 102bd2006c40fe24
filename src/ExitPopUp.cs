/*
 * Shows an exit confirmation panel on Escape, tinted a random color from arrayOfColors, and hides
 * the three main-page buttons while it is open. NoButton restores white, hides the panel and
 * brings the buttons back, and YesButton quits. The rate and more-fun buttons open their Android
 * links, and every button plays the click sound first.
 */
using UnityEngine;
using UnityEngine.UI;

public class ExitPopUp : MonoBehaviour
{

	public GameObject ExitPopBg;
	public GameObject playOfMainPage;
	public GameObject rateOfMainPage;
	public GameObject moreFunOfMainPage;


	public AudioSource buttonAudioSource;

	public AudioClip buttonClickSound;

	public string RateUs_Android;
	public string MoreFun_Android;

	public string RateUs_iOS;
	public string MoreFun_iOS;

	public Color[] arrayOfColors = new Color[7];


	void Start()
	{
		ExitPopBg.SetActive (false);
	}

	void Update()
	{  
		
		// GetKey is true on every frame the key is held, so the activeSelf check stops an open
		// panel from being recolored on each frame.
		if (Input.GetKey (KeyCode.Escape) 
		    && !ExitPopBg.activeSelf) {



			// Random.Range with ints excludes its upper bound, so with 7 colors the index runs
			// from 0 to 6; arrayOfColors needs at least one entry.
			ExitPopBg.GetComponent<Image> ().color = arrayOfColors [Random.Range (0, arrayOfColors.Length)];

			Debug.Log ("Exit Button Pressed");
			
			ExitPopBg.SetActive (true);
			
			if (playOfMainPage != null) {
				playOfMainPage.SetActive (false);
			}
			if (rateOfMainPage != null) {
				rateOfMainPage.SetActive (false);
			}
			if (moreFunOfMainPage != null) {
				moreFunOfMainPage.SetActive (false);
			}


		}

		
	}
	
	
	public void YesButton()
	{

		buttonAudioSource.PlayOneShot (buttonClickSound);

		Application.Quit ();
	}
	
	public void NoButton()
	{
		
		buttonAudioSource.PlayOneShot (buttonClickSound);
		
		ExitPopBg.GetComponent<Image> ().color = Color.white;
		
		ExitPopBg.SetActive (false);

		if (playOfMainPage != null) {
			playOfMainPage.SetActive (true);
		}
		if (rateOfMainPage != null) {
			rateOfMainPage.SetActive (true);
		}
		if (moreFunOfMainPage != null) {
			moreFunOfMainPage.SetActive (true);
		}



	}
	
	
	public void rateButton()
	{
		
		buttonAudioSource.PlayOneShot (buttonClickSound);

		
		Application.OpenURL (RateUs_Android);
	}
	
	public void moreFunButton()
	{

		buttonAudioSource.PlayOneShot (buttonClickSound);

		Application.OpenURL (MoreFun_Android);
	}
	


	
	
}
