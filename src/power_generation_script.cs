/*
 * Plays a scripted power-plant walkthrough in which each stage is a coroutine that drives scene
 * objects, found by name, through the Config helpers, iTween and their AudioSources. Start shows
 * the backdrop chosen in GameManager and fixes the camera aspect, and Escape returns to the
 * selection_Bg scene. The stages form a chain: on_button, drum_handle, on_boiler, activate_button,
 * turbine_activate and Next_Button, and each one's first steps hide the hand hint or button that
 * the stage before revealed at its end. Between stages tk2dCamera is slid right, to x 7.02, 11.79,
 * 21.44 and then 30.58, and Next_Button hands off to LoadingScene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using torvatro;



public class power_generation_script : MonoBehaviour
{
	
	/// <summary>
	/// Start only ever activates these and never hides them, so any backdrop already active in the
	/// scene stays visible.
	/// </summary>
	public GameObject bg_1, bg_2, bg_3;
	public GameObject coal_object;
	
	// Use this for initialization
	void Start () {
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BannerTop);

		// Forces a 3:2 view regardless of the window's shape.
		Camera.main.aspect=1.5f;
		// The three checks are independent: select_Bg 1 or 2 picks bg_1 or bg_2, while bg_3
		// follows select_Scene, which selection_scene sets to 2 for its right-hand choice, so bg_3
		// can show alongside either one; any other select_Bg value activates neither bg_1 nor
		// bg_2.
		if(GameManager.Instance.select_Bg == 1)
		{
			bg_1.SetActive( true);
		}
		if(GameManager.Instance.select_Bg == 2)
		{
			bg_2.SetActive( true);
		}
		if(GameManager.Instance.select_Scene == 2)
		{
			bg_3.SetActive( true);
		}
	
		
	}
	
	void Update()
	{	
		// GetKeyDown fires once per press, so a held Escape loads selection_Bg only once.
		if(Input.GetKeyDown(KeyCode.Escape)) 
		{
			SceneManager.LoadScene("selection_Bg");

		}
	}
	

	



	
	/// <summary>
	/// First stage, about 11.6 s in all (4 + 0.5 + 0.5 + 0.2 + 0.2 + 4 + 0.2 + 2): it walks the
	/// crane character to x 2.11, swings it, drops the coal, pans the camera to x 7.02 and then
	/// shows hand_ (1) for the next stage.
	/// </summary>
	IEnumerator on_button()
	{
		GameObject.Find("clicks").GetComponent<AudioSource>().Play();
		Config._Button_Enable ("on-button",false);
		
		Config._Sprite_Renderer_Enable ("hand_",false);
		Config._Animation_Enable ("glow",false);
		Config._Animation_Enable ("bolt",true);
		Config._Animation_Enable ("bolt (1)",true);
		Config._Animation_Enable ("bolt (2)",true);
		Config._Animation_Enable ("convayer_belt",true);
		Config._Sprite_Renderer_Enable ("glow",true);


		Config._Animation_Enable ("Axe_characte",true);
		Config._Animation_Enable ("Axe_characte","walking_crane");
		GameObject.Find("walks").GetComponent<AudioSource>().Play();

		
		Config._Move_X ("Axe_characte", 2.11f, 4f);
		
		// This 4 s wait matches the 4 passed as the move's last argument, so the walk sound and
		// walking animation stop as the character arrives.
		yield return new WaitForSeconds (4f);
		GameObject.Find("walks").GetComponent<AudioSource>().Stop();
		Config._Animation_Enable ("Axe_characte",false);
		Config._Animation_Enable ("wheel-1",false);
		Config._Animation_Enable ("wheel-2",false);
		// Two 0.5 s pauses separate stopping, rotating and the coal_crane clip, giving each
		// animation its turn.
		yield return new WaitForSeconds (0.5f);
		
		Config._Animation_Enable ("Axe_characte",true);
		Config._Animation_Enable ("Axe_characte","crane_rotate");

		yield return new WaitForSeconds (0.5f);
		GameObject.Find("cons").GetComponent<AudioSource>().Play();
		Config._Animation_Enable ("Axe_characte","coal_crane");
		// coal_particle runs from here until it is set back to 0 about 4.4 s later (0.2 + 0.2 +
		// 4).
		Config._Particle_Mode ("coal_particle",1);

		
		yield return new WaitForSeconds (0.2f);

		// coal_object is enabled 0.2 s after the particles start, and the coal animation begins
		// 0.2 s after that, so the coal is visible before it moves.
		coal_object.SetActive( true);
		yield return new WaitForSeconds (0.2f);

		Config._Animation_Enable ("coal",true);
		
		yield return new WaitForSeconds (4f);

		Config._Particle_Mode ("coal_particle",0);
		Config._Animation_Enable ("coal",false);
		// Once its animation stops, coal is placed at (3.3, -1.08).
		Config._set_position ("coal",3.3f, -1.08f);
	

		yield return new WaitForSeconds (0.2f);

		// The 2 s wait below matches this 2 s pan, so the cons sound stops and hand_ (1) appears
		// only once the camera reaches x 7.02.
		Config._Move_X ("tk2dCamera",7.02f, 2f);
		yield return new WaitForSeconds (2f);
		GameObject.Find("cons").GetComponent<AudioSource>().Stop();

		Config._Sprite_Renderer_Enable("hand_ (1)",true);
		Config._Animation_Enable ("hand_ (1)",true);

	}

	
	/// <summary>
	/// Second stage: it hides hand_ (1), runs the machinery, reveals charcoal, charcoal (1), (2)
	/// and (3) at 4, 6, 8 and 10 s, stops the belt and bolts, and after 0.5 s more shows hand_ (2)
	/// and enables on_ for the boiler stage.
	/// </summary>
	IEnumerator drum_handle()
	{
			GameObject.Find("clicks").GetComponent<AudioSource>().Play();
		GameObject.Find("cons").GetComponent<AudioSource>().Play();
		Config._Sprite_Renderer_Enable("hand_ (1)",false);
		Config._Button_Enable ("rotator",false);
		Config._Animation_Enable ("rotator",true);
		Config._Animation_Enable ("machinery-2",true);
		Config._Animation_Enable ("machinery-4",true);
		Config._Animation_Enable ("machinery-7",true);
		// The first 2 s is machinery only; the conveyor and bolts join afterwards.
		yield return new WaitForSeconds (2f);
		Config._Animation_Enable ("charcoal-copy",true);
		Config._Animation_Enable ("convayer_belt (1)",true);
		Config._Animation_Enable ("bolt (1)_",true);
		Config._Animation_Enable ("bolt (2)_",true);
		Config._Animation_Enable ("bolt (3)_",true);
	Config._Animation_Enable ("bolt (4)_",true);
		yield return new WaitForSeconds (2f);
		Config._Sprite_Renderer_Enable ("charcoal",true);
			yield return new WaitForSeconds (2f);
		Config._Sprite_Renderer_Enable ("charcoal (1)",true);
			yield return new WaitForSeconds (2f);
Config._Sprite_Renderer_Enable ("charcoal (2)",true);
			yield return new WaitForSeconds (2f);
Config._Sprite_Renderer_Enable ("charcoal (3)",true);

		// The belt and bolt animations started at the 2 s mark are all stopped together here, 10 s
		// in.
		Config._Animation_Enable ("charcoal-copy",false);
		Config._Animation_Enable ("convayer_belt (1)",false);
		Config._Animation_Enable ("bolt (1)_",false);
		Config._Animation_Enable ("bolt (2)_",false);
		Config._Animation_Enable ("bolt (3)_",false);
		Config._Animation_Enable ("bolt (4)_",false);
		Config._Animation_Enable ("bolt_",false);
		GameObject.Find("cons").GetComponent<AudioSource>().Stop();

		yield return new WaitForSeconds (0.5f);

		Config._Animation_Enable ("hand_ (2)",true);
		Config._Button_Enable ("on_",true);


	}

	/// <summary>
	/// Third stage, about 13.6 s (0.8 + 4 + 2 + 4 × 0.7 + 4): fire, steam and fan start, smoke
	/// follows after 0.8 s, then the camera pans to x 11.79 and salt_particle (5) to (8) start one
	/// by one before activate-button is enabled.
	/// </summary>
	IEnumerator on_boiler()
	{
			GameObject.Find("clicks").GetComponent<AudioSource>().Play();
		GameObject.Find("heats").GetComponent<AudioSource>().Play();
		GameObject.Find("fans").GetComponent<AudioSource>().Play();
		Config._Animation_Enable ("hand_ (2)",false);
		Config._Sprite_Renderer_Enable("hand_ (2)",false);
		Config._Button_Enable ("on_",false);
		Config._Particle_Mode ("fx_fire_cartoon_a (1)",1);
		Config._Particle_Mode ("Steam",1);
		Config._Particle_Mode ("rawparticle",1);
		Config._Sprite_Renderer_Enable("fire-red-light",true);
		Config._Sprite_Renderer_Enable("fire-yellow-light",true);
		Config._Animation_Enable("Fan",true);
		yield return new WaitForSeconds (0.8f);
		Config._Particle_Mode ("smoke",1);
		yield return new WaitForSeconds (4f);
		// Only 2 s of this 3 s pan are waited out, so the salt particles and arrows begin while
		// the camera is still moving.
		Config._Move_X ("tk2dCamera",11.79f, 3f);
		yield return new WaitForSeconds (2f);

	

		
		// Salt particles (5), (6) and (7) come with arrow_up (5), (4) and (3), while (8) has none;
		// all four keep running after this stage until activate_button sets them to 0.
		Config._Particle_Mode ("salt_particle (5)",1);
		Config._Sprite_Renderer_Enable ("arrow_up (5)",true);
		yield return new WaitForSeconds (.7f);

		Config._Particle_Mode ("salt_particle (6)",1);
		Config._Sprite_Renderer_Enable ("arrow_up (4)",true);
		
		yield return new WaitForSeconds (.7f);
		
		Config._Particle_Mode ("salt_particle (7)",1);
		Config._Sprite_Renderer_Enable ("arrow_up (3)",true);
		yield return new WaitForSeconds (.7f);
		Config._Particle_Mode ("salt_particle (8)",1);
		yield return new WaitForSeconds (.7f);
		Config._Animation_Enable ("water-grey-layerr",true);
		// Fire, steam and raw particles stop and the arrows hide, but the salt particles keep
		// going and smoke is not switched off here.
		Config._Particle_Mode ("rawparticle",0);
			Config._Particle_Mode ("fx_fire_cartoon_a (1)",0);
			
			Config._Particle_Mode ("Steam",0);
			Config._Sprite_Renderer_Enable ("arrow_up (3)",false);
				Config._Sprite_Renderer_Enable ("arrow_up (4)",false);
					Config._Sprite_Renderer_Enable ("arrow_up (5)",false);
		
			
			
			
			yield return new WaitForSeconds (4f);
		GameObject.Find("heats").GetComponent<AudioSource>().Stop();
		GameObject.Find("fans").GetComponent<AudioSource>().Stop();
		Config._Animation_Enable ("activate-glow1",true);
		Config._Button_Enable ("activate-button",true);



	}
	/// <summary>
	/// Fourth stage: bubbles start and a glow particle is moved toward (14.23, -1.46) with the
	/// pingpong option. After 2 s the salt particles from on_boiler stop, and salt_particle (10),
	/// (9), (11), (12), (13) and (14) start 0.7 s apart, each with an arrow. Finally the camera
	/// pans to x 21.44 and hand1 and hand22 appear.
	/// </summary>
	IEnumerator activate_button()
	{
			GameObject.Find("clicks").GetComponent<AudioSource>().Play();
		GameObject.Find("boils").GetComponent<AudioSource>().Play();
		Config._Button_Enable ("activate-button",false);
		Config._Particle_Mode ("bubble_particle",1);
		Config._Particle_Mode ("bubble_particle (1)",1);
		Config._Particle_Mode ("Glow_particle",1);
		Config._Move ("Glow_particle", 14.23f, -1.46f,1f, "pingpong");
		yield return new WaitForSeconds (2f);

			Config._Particle_Mode ("salt_particle (7)",0);
		Config._Particle_Mode ("salt_particle (5)",0);
		Config._Particle_Mode ("salt_particle (8)",0);
		Config._Particle_Mode ("salt_particle (6)",0);



			Config._Particle_Mode ("salt_particle (10)",1);
		Config._Sprite_Renderer_Enable ("arrow_up (2)",true);
		yield return new WaitForSeconds (.7f);
		
			Config._Particle_Mode ("salt_particle (9)",1);
		Config._Sprite_Renderer_Enable ("arrow_up (6)",true);
		
		yield return new WaitForSeconds (.7f);
		
			Config._Particle_Mode ("salt_particle (11)",1);
		Config._Sprite_Renderer_Enable ("arrow_up",true);
		yield return new WaitForSeconds (.7f);
		Config._Particle_Mode ("salt_particle (12)",1);
			Config._Sprite_Renderer_Enable ("arrow_up (1)",true);
		yield return new WaitForSeconds (.7f);


		
		Config._Particle_Mode ("salt_particle (13)",1);
			Config._Sprite_Renderer_Enable ("arrow_up (7)",true);
		
		
		yield return new WaitForSeconds (.7f);
		Config._Particle_Mode ("salt_particle (14)",1);
			Config._Sprite_Renderer_Enable ("arrow_up (8)",true);
		

		// The boil sound stops 3 s after the last salt particle, then the whole 3 s pan is waited
		// out before the hints show.
		yield return new WaitForSeconds (3f);
		GameObject.Find("boils").GetComponent<AudioSource>().Stop();
		Config._Move_X ("tk2dCamera",21.44f, 3f);
		yield return new WaitForSeconds (3f);
		Config._Sprite_Renderer_Enable ("hand1",true);
		Config._Sprite_Renderer_Enable ("hand22",true);
	}
	
	/// <summary>
	/// Last stage: it hides hand1 and hand22, runs steam and turbine particles for 3 s, pans to x
	/// 30.58, shows the Text sprite for 3 s, and 3 s after hiding it bounces Next in.
	/// </summary>
	IEnumerator turbine_activate()
	{
			GameObject.Find("clicks").GetComponent<AudioSource>().Play();
		GameObject.Find("turbines").GetComponent<AudioSource>().Play();
		Config._Sprite_Renderer_Enable ("hand1",false);
		Config._Sprite_Renderer_Enable ("hand22",false);
		Config._Button_Enable ("activate",false);
		Config._Particle_Mode ("Steam (2)",1);
		Config._Particle_Mode ("Particle_1",1);
		Config._Particle_Mode ("salt_particle (15)",1);
		yield return new WaitForSeconds (3f);
		GameObject.Find("turbines").GetComponent<AudioSource>().Stop();
		Config._Move_X ("tk2dCamera",30.58f, 3f);
		yield return new WaitForSeconds (3f);
		// GameObject.Find only finds active objects, so Text stays active throughout and only its
		// SpriteRenderer is toggled; Next below must likewise be active to be found.
		GameObject.Find ("Text").GetComponent<SpriteRenderer> ().enabled = true;
		
		yield return new WaitForSeconds (3f);
		GameObject.Find ("Text").GetComponent<SpriteRenderer> ().enabled = false;
		yield return new WaitForSeconds (3f);


		// Next bounces to (33, -1) over 2.7 s, 2.42 units right of the camera's final x of 30.58.
		iTween.MoveTo (GameObject.Find ("Next"), iTween.Hash ("x",33f, "y",-1f,"time",2.7f, "easeType", iTween.EaseType.easeOutBounce));

	}
	
	IEnumerator Next_Button()
	{
		yield return new WaitForSeconds (0.1f);
	GameObject.Find("clicks").GetComponent<AudioSource>().Play();


		// SceneManager.LoadScene completes in a later frame, so SceneNumber is set to 6 before
		// LoadingScene starts, even though it is assigned after the call.
		SceneManager.LoadScene("LoadingScene");
		LoadingScene.SceneNumber = 6;
	}
	


	
}
