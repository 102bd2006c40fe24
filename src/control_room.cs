/*
 * Drives a control-room training scene as a chain of coroutines and handlers that share counters
 * and scene objects found by name. Start zooms the camera target and plays the read_me animation,
 * and the note, instruction and regulator steps then each enable the next control and make it
 * pulse with iTween. Every frame, Update reads three sliders and lights a red lamp for each value
 * outside 61 to 69. When all three are in range the next-button slides in, and two presses of it
 * end in LoadingScene with SceneNumber 7.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using torvatro;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class control_room : MonoBehaviour {

	/// <summary>
	/// Red lamps for each slider, plus res_lights, which stays on while any slider is out of range.
	/// </summary>
	public GameObject red_light_1,red_light_2,red_light_3,res_lights;
	public Text text_1,text_2,text_3,regulate_text;
	float slider_1,slider_2,slider_3;
	/// <summary>
	/// Whole-number slider readings; the cast truncates, so 69.8 becomes 69 and still counts as in
	/// range.
	/// </summary>
	int temp_1,temp_2,temp_3;
	int regulator_text;
	int value;
	/// <summary>
	/// Static, so these flags belong to the class rather than to one instance; Update recomputes
	/// ob1 to ob3 every frame.
	/// </summary>
	static bool ob1;
	static bool ob2;
	static bool ob3;
	static bool ob4 = true;
	/// <summary>
	/// Set the first time all sliders are in range, so the next-button slides in only once.
	/// </summary>
	bool next_button_flag;
	/// <summary>
	/// Counts next-button presses: the first starts the zoom sequence, the second loads the next
	/// scene, and later presses do nothing.
	/// </summary>
	int next;
	/// <summary>
	/// Counts flipped off-buttons; the fourth flip unlocks the yellow button and the nine system
	/// buttons.
	/// </summary>
	int btn;

	/// <summary>
	/// Runs as a coroutine: it sets a 1.5 aspect, scales and moves "GameObject" through Config, and
	/// after 2 seconds starts the read_me animation.
	/// </summary>
	IEnumerator Start () {
		DorbeVan.HideAddBanner ();
		Camera.main.aspect = 1.5f;
		Config._Scale ("GameObject",2.718194f,2.718194f,2);
		Config._Move ("GameObject",2.42f,2);
		yield return new WaitForSeconds (2);
		Config._Animation_Enable ("read_me", true);
		yield return new WaitForSeconds (0.1f);
	}

	/// <summary>
	/// Finds each slider by name every frame, so renaming Slider_1, Slider_2 or "Slider (3)" in the
	/// scene makes Find return null here.
	/// </summary>
	void Update () {
		slider_1 = GameObject.Find ("Slider_1").GetComponent<Slider> ().value;
		temp_1 = (int)slider_1;
		text_1.text = "" + temp_1;
		slider_2 = GameObject.Find ("Slider_2").GetComponent<Slider> ().value;
		temp_2 = (int)slider_2;
		text_2.text = "" + temp_2;
		slider_3 = GameObject.Find ("Slider (3)").GetComponent<Slider> ().value;
		temp_3 = (int)slider_3;
		text_3.text = "" + temp_3; 
		// XOR gives true when exactly one bound holds. For 65 both hold, so the lamp is off; for
		// 55 only "< 70" holds and for 75 only "> 60" holds, so the lamp is on.
		ob1 = temp_1 < 70 ^ temp_1 > 60 ? true : false;
		red_light_1.SetActive (ob1);
		ob2 = temp_2 < 70 ^ temp_2 > 60 ? true : false;
		red_light_2.SetActive (ob2);
		ob3 = temp_3 < 70 ^ temp_3 > 60 ? true : false;
		red_light_3.SetActive (ob3);
		// ob4 is false only when all three lamps are off, that is, when every reading is from 61
		// to 69.
		ob4 = ob1 == false && ob2 == false && ob3 == false ? false : true;
		res_lights.SetActive (ob4);
		// The flag check keeps _Move_X from being restarted every frame while the sliders stay in
		// range.
		if (ob4 == false && next_button_flag != true) {
			next_button_flag = true;
			Config._Move_X ("next-button",-1.78f, 1);
		}

		Debug.Log (GameObject.Find ("regulator").transform.rotation.z);
Debug.Log (ob1 + ""  + ob2 + ""   + ob3 + "" );
		// Escape returns to the selection_Bg scene from any step.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			SceneManager.LoadScene ("selection_Bg");
		}
	}

	/// <summary>
	/// Turns off the read_me button so it cannot replay, hides the notebook, zooms "GameObject"
	/// back to scale 1, and shows the note page. After the "ins" animation it waits 1.25 seconds
	/// more before showing the close button.
	/// </summary>
	IEnumerator read_me()
	{
		GameObject.Find ("clicks").GetComponent<AudioSource> ().Play ();
		Config._Button_Enable ("read_me", false);
		GameObject.Find ("note-book").SetActive (false);
		Config._Scale ("GameObject",1f,1f,0.5f);
		Config._Move ("GameObject", 0, 0.5f);
		Config._Sprite_Renderer_Enable ("note-page", true);
		yield return new WaitForSeconds (1);
		Config._Animation_Enable ("ins", true);
		yield return new WaitForSeconds (1.25f);
		Config._Sprite_Renderer_Enable ("cross_button", true);
	}

	/// <summary>
	/// Closes the note page, starts the LED and glow effects, then after 2 seconds moves the view
	/// to the panel. After another 2 seconds it shows three hand hints for 2 seconds.
	/// </summary>
	IEnumerator cross_button()
	{
		GameObject.Find ("clicks").GetComponent<AudioSource> ().Play ();
		Config._Button_Enable ("cross_button", false);
		GameObject.Find ("note-page").SetActive (false);
		Config._Sprite_Renderer_Enable ("led", true);
		Config._Sprite_Renderer_Enable ("welcome", true);
		Config._Animation_Enable ("glow", true);
		Config._Animation_Enable ("yellow-glow", true);
		yield return new WaitForSeconds (2);
		Config._Scale ("GameObject",1.626903f,1.626903f,2);
		Config._Move ("GameObject", -2.87f,1.70f,2);
		yield return new WaitForSeconds (2);
		Config._Sprite_Renderer_Enable ("hand", true);
		Config._Sprite_Renderer_Enable ("hand (1)", true);
		Config._Sprite_Renderer_Enable ("hand (2)", true);
		yield return new WaitForSeconds (2);
		Config._Sprite_Renderer_Enable ("hand", false);
		Config._Sprite_Renderer_Enable ("hand (1)", false);
		Config._Sprite_Renderer_Enable ("hand (2)", false);
	}

	/// <summary>
	/// next is incremented before the checks, so the press count alone chooses the branch.
	/// </summary>
	IEnumerator next_Button()
	{
		next++;

		GameObject.Find ("clicks").GetComponent<AudioSource> ().Play ();
		if (next == 1) {
			yield return new WaitForSeconds (0.1f);
			// Zooms and tilts "GameObject" and moves the next-button to x = -12. The 2.1 second
			// wait lets these 2 second moves end before text-bar_2 grows.
			Config._Move ("GameObject",5.22f,1.5f,2);
			Config._Move("next-button",-12,1.5f,0.5f);
			Config._Scale ("GameObject",2.131771f,2.131771f,2);
			Config._Rotation_Z_Angle ("GameObject",-9f,2);
			yield return new WaitForSeconds (2.1f);
			iTween.ScaleTo (GameObject.Find ("text-bar_2"), iTween.Hash ("x", 0.7f,"y", 5.1f, "time", 1.5f, "easeType", iTween.EaseType.linear));
			// The close button pulses in a ping-pong loop until Red_Btn_Instruction shrinks the
			// text bar.
			iTween.ScaleTo (GameObject.Find ("cross_button_2"), iTween.Hash ("x", 0.57f,"y", 0.12f, "time", 0.5f, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong));
		}
		if (next == 2) {
			// LoadScene only takes effect on the next frame, so SceneNumber is already set to 7 by
			// then.
			SceneManager.LoadScene ("LoadingScene");
			LoadingScene.SceneNumber = 7;
		}
	}

	/// <summary>
	/// Shrinks text-bar_2 to zero while moving it toward (-3.29, -1.97) over 2.7 seconds. The
	/// regulator's button is enabled only after that wait, and the regulator then pulses between
	/// its scale and 1.2.
	/// </summary>
	IEnumerator Red_Btn_Instruction()
	{
		GameObject.Find ("clicks").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (0.1f);
		iTween.ScaleTo (GameObject.Find ("text-bar_2"), iTween.Hash ("x", 0, "y", 0, "time", 2.7f, "easeType", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("text-bar_2"), iTween.Hash ("x", -3.29f, "y", -1.97f, "time", 2.7f, "easeType", iTween.EaseType.linear));
		yield return new WaitForSeconds (2.7f);
		GameObject.Find ("regulator").GetComponent<tk2dButton>().enabled = true;
		iTween.ScaleTo (GameObject.Find ("regulator"), iTween.Hash ("x", 1.2f, "y", 1.2f, "time", 0.5f, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong));
	}

	/// <summary>
	/// Scales the regulator back to 1 to end its pulse and disables its button so it cannot be
	/// pressed twice. It then rotates it to 52 degrees. The 3.1 second wait outlasts that 3 second
	/// turn before off-buttons 1 to 5 are enabled and made to pulse.
	/// </summary>
	IEnumerator regulator()
	{
		GameObject.Find ("clicks").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (0.1f);
		iTween.ScaleTo (GameObject.Find ("regulator"), iTween.Hash ("x", 1f, "y", 1f, "time", 0.5f, "easeType", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);
		Config._Button_Enable ("regulator", false);
		Config._Rotation_Z_Angle ("regulator",52,3);
		yield return new WaitForSeconds(3.1f);
		for (int i = 1; i <= 5; i++) {
			iTween.ScaleTo (GameObject.Find ("button-1 ("+i+")"), iTween.Hash ("x", 1.2f, "y", 1.2f, "time", 0.5f, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong));
			GameObject.Find ("off-button ("+i+")").GetComponent<tk2dButton>().enabled = true;
		}
	}

	/// <summary>
	/// i picks the "off-button (i)" and "button-1 (i)" pair. The switch is disabled and flipped
	/// vertically, and its pulse is scaled back to 1.
	/// </summary>
	void flip_button(int i)
	{
		btn++;
		GameObject.Find ("clicks").GetComponent<AudioSource> ().Play ();
		Config._Button_Enable ("off-button ("+i+")", false);
		GameObject.Find ("off-button ("+i+")").GetComponent<SpriteRenderer> ().flipY = true;
		iTween.ScaleTo (GameObject.Find ("button-1 ("+i+")"), iTween.Hash ("x", 1f, "y", 1f, "time", 0.5f, "easeType", iTween.EaseType.linear));
		// Only when the counter is exactly 4 does this branch run, so the yellow button and system
		// buttons 1 to 9 are enabled once.
		if (btn == 4) {
			GameObject.Find("yellow-1").GetComponent<tk2dButton> ().enabled = true;
			iTween.ScaleTo (GameObject.Find ("yellow-1"), iTween.Hash ("x", 1.2f, "y", 1.2f, "time", 0.5f, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong));
			int j = 1;
			while (j <= 9) {
				iTween.ScaleTo (GameObject.Find ("sytem_btn ("+j+")"), iTween.Hash ("x", 1.2f, "y", 1.2f, "time", 0.5f, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong));
				GameObject.Find ("sytem_btn ("+j+")").GetComponent<tk2dButton>().enabled = true;
				j++;
			}
		}
	}

	/// <summary>
	/// Every system-button handler disables its button, scales it back to 1, and leaves one "10
	/// (n)" sprite showing.
	/// </summary>
	IEnumerator Green_Btn_2()
	{
		GameObject.Find ("clicks").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("sytem_btn (2)").GetComponent<tk2dButton> ().enabled = false;
		iTween.ScaleTo (GameObject.Find ("sytem_btn (2)"), iTween.Hash ("x", 1f, "y", 1f, "time", 0.1f, "easeType", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.1f);
		// Each pass hides "10 (i)" and then re-enables "10 (2)". At i = 2 it is hidden and shown
		// again at once, so after the loop only "10 (2)" is visible.
		for (int i = 0; i <= 11; i++) {
			GameObject.Find ("10 ("+i+")").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("10 (2)").GetComponent<SpriteRenderer> ().enabled = true;
		}
	}

	IEnumerator Green_Btn_3()
	{
		GameObject.Find ("clicks").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("sytem_btn (3)").GetComponent<tk2dButton> ().enabled = false;
		iTween.ScaleTo (GameObject.Find ("sytem_btn (3)"), iTween.Hash ("x", 1f, "y", 1f, "time", 0.1f, "easeType", iTween.EaseType.linear));
		for (int i = 0; i <= 11; i++) {
			GameObject.Find ("10 ("+i+")").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("10 (3)").GetComponent<SpriteRenderer> ().enabled = true;
		}
	}

	IEnumerator Green_Btn_4()
	{
		GameObject.Find ("clicks").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("sytem_btn (4)").GetComponent<tk2dButton> ().enabled = false;
		iTween.ScaleTo (GameObject.Find ("sytem_btn (4)"), iTween.Hash ("x", 1f, "y", 1f, "time", 0.1f, "easeType", iTween.EaseType.linear));
		for (int i = 0; i <= 11; i++) {
			GameObject.Find ("10 ("+i+")").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("10 (4)").GetComponent<SpriteRenderer> ().enabled = true;
		}
	}

	IEnumerator Orange_Btn_5()
	{
		GameObject.Find ("clicks").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("sytem_btn (5)").GetComponent<tk2dButton> ().enabled = false;
		iTween.ScaleTo (GameObject.Find ("sytem_btn (5)"), iTween.Hash ("x", 1f, "y", 1f, "time", 0.1f, "easeType", iTween.EaseType.linear));
		for (int i = 0; i <= 11; i++) {
			GameObject.Find ("10 ("+i+")").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("10 (5)").GetComponent<SpriteRenderer> ().enabled = true;
		}
	}

	IEnumerator Orange_Btn_6()
	{
		GameObject.Find ("clicks").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("sytem_btn (6)").GetComponent<tk2dButton> ().enabled = false;
		iTween.ScaleTo (GameObject.Find ("sytem_btn (6)"), iTween.Hash ("x", 1f, "y", 1f, "time", 0.1f, "easeType", iTween.EaseType.linear));
		for (int i = 0; i <= 11; i++) {
			GameObject.Find ("10 ("+i+")").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("10 (6)").GetComponent<SpriteRenderer> ().enabled = true;
		}
	}

	/// <summary>
	/// Unlike the other handlers, system button 1 shows the "10 (0)" sprite.
	/// </summary>
	IEnumerator Red_Btn_1()
	{
		GameObject.Find ("clicks").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("sytem_btn (1)").GetComponent<tk2dButton> ().enabled = false;
		iTween.ScaleTo (GameObject.Find ("sytem_btn (1)"), iTween.Hash ("x", 1f, "y", 1f, "time", 0.1f, "easeType", iTween.EaseType.linear));
		for (int i = 0; i <= 11; i++) {
			GameObject.Find ("10 ("+i+")").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("10 (0)").GetComponent<SpriteRenderer> ().enabled = true;
		}
	}

	IEnumerator Red_Btn_7()
	{
		GameObject.Find ("clicks").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("sytem_btn (7)").GetComponent<tk2dButton> ().enabled = false;
		iTween.ScaleTo (GameObject.Find ("sytem_btn (7)"), iTween.Hash ("x", 1f, "y", 1f, "time", 0.1f, "easeType", iTween.EaseType.linear));
		for (int i = 0; i <= 11; i++) {
			GameObject.Find ("10 ("+i+")").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("10 (7)").GetComponent<SpriteRenderer> ().enabled = true;
		}
	}

	IEnumerator Red_Btn_8()
	{
		GameObject.Find ("clicks").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("sytem_btn (8)").GetComponent<tk2dButton> ().enabled = false;
		iTween.ScaleTo (GameObject.Find ("sytem_btn (8)"), iTween.Hash ("x", 1f, "y", 1f, "time", 0.1f, "easeType", iTween.EaseType.linear));
		for (int i = 0; i <= 11; i++) {
			GameObject.Find ("10 ("+i+")").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("10 (8)").GetComponent<SpriteRenderer> ().enabled = true;
		}
	}

	IEnumerator Red_Btn_9()
	{
		GameObject.Find ("clicks").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("sytem_btn (9)").GetComponent<tk2dButton> ().enabled = false;
		iTween.ScaleTo (GameObject.Find ("sytem_btn (9)"), iTween.Hash ("x", 1f, "y", 1f, "time", 0.1f, "easeType", iTween.EaseType.linear));
		for (int i = 0; i <= 11; i++) {
			GameObject.Find ("10 ("+i+")").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("10 (9)").GetComponent<SpriteRenderer> ().enabled = true;
		}
	}

	/// <summary>
	/// Shows the "You-select-Acurate-value" sprite, bounces the next-button back on screen, and
	/// locks all system buttons. Because next is already 1 here, the next press loads LoadingScene.
	/// </summary>
	IEnumerator Yellow_Btn()
	{
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("clicks").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("You-select-Acurate-value").GetComponent<SpriteRenderer> ().enabled = true;
		iTween.MoveTo (GameObject.Find ("next-button"), iTween.Hash ("x", 1.06f, "y", -2.4f, "time", 2.7f, "easeType", iTween.EaseType.easeOutBounce));
		StartCoroutine (Sytem_btn_Btn_False ());
		// The loop leaves only "10 (6)" visible, the same display that Orange_Btn_6 sets.
		for (int i = 0; i <= 11; i++) {
			GameObject.Find ("10 ("+i+")").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("10 (6)").GetComponent<SpriteRenderer> ().enabled = true;
		}
	}

	/// <summary>
	/// Waits 0.1 seconds, scales all nine system buttons to 1, and then disables their tk2dButton
	/// components, so none of them can be pressed after the yellow button.
	/// </summary>
	IEnumerator Sytem_btn_Btn_False()
	{
		yield return new WaitForSeconds (0.1f);
		iTween.ScaleTo (GameObject.Find ("sytem_btn (1)"), iTween.Hash ("x", 1f, "y", 1f, "time", 0.1f, "easeType", iTween.EaseType.linear));
		iTween.ScaleTo (GameObject.Find ("sytem_btn (2)"), iTween.Hash ("x", 1f, "y", 1f, "time", 0.1f, "easeType", iTween.EaseType.linear));
		iTween.ScaleTo (GameObject.Find ("sytem_btn (3)"), iTween.Hash ("x", 1f, "y", 1f, "time", 0.1f, "easeType", iTween.EaseType.linear));
		iTween.ScaleTo (GameObject.Find ("sytem_btn (4)"), iTween.Hash ("x", 1f, "y", 1f, "time", 0.1f, "easeType", iTween.EaseType.linear));
		iTween.ScaleTo (GameObject.Find ("sytem_btn (5)"), iTween.Hash ("x", 1f, "y", 1f, "time", 0.1f, "easeType", iTween.EaseType.linear));
		iTween.ScaleTo (GameObject.Find ("sytem_btn (6)"), iTween.Hash ("x", 1f, "y", 1f, "time", 0.1f, "easeType", iTween.EaseType.linear));
		iTween.ScaleTo (GameObject.Find ("sytem_btn (7)"), iTween.Hash ("x", 1f, "y", 1f, "time", 0.1f, "easeType", iTween.EaseType.linear));
		iTween.ScaleTo (GameObject.Find ("sytem_btn (8)"), iTween.Hash ("x", 1f, "y", 1f, "time", 0.1f, "easeType", iTween.EaseType.linear));
		iTween.ScaleTo (GameObject.Find ("sytem_btn (9)"), iTween.Hash ("x", 1f, "y", 1f, "time", 0.1f, "easeType", iTween.EaseType.linear));
		GameObject.Find ("sytem_btn (1)").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("sytem_btn (2)").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("sytem_btn (3)").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("sytem_btn (4)").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("sytem_btn (5)").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("sytem_btn (6)").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("sytem_btn (7)").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("sytem_btn (8)").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("sytem_btn (9)").GetComponent<tk2dButton> ().enabled = false;
	}
}
