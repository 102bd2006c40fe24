/*
 * Plays a timed scene through coroutines that switch renderers, buttons and animators on or off
 * and start iTween moves and scales on objects looked up by name. Light_Off runs the main timeline
 * and waits after each tween for as long as the tween lasts, so the steps play in order. Partway
 * through, it starts Lights_On, whose timeline then overlaps it. Update returns to selection_Bg on
 * Escape, and Next_Button hands over to LoadingScene. Each lookup uses GameObject.Find, which
 * returns null for a missing or inactive name, so a renamed object makes the following
 * GetComponent call throw.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

/// <summary>
/// Last scene_2.
/// </summary>
public class LastScene_2 : MonoBehaviour {
    
	// Use this for initialization
	void Start () 
	{
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BottomCenter);
        // An aspect of 1.5 is width divided by height, so the camera renders at a fixed 3:2 ratio
        // whatever the screen size.
        Camera.main.aspect = 1.5f;
	}
	
	// Update is called once per frame
	void Update () 
	{


        // GetKeyDown is true only in the frame the key goes down, so one press triggers one load.
        if (Input.GetKeyDown(KeyCode.Escape))
        {

            SceneManager.LoadScene("selection_Bg");

        }
    }

    /// <summary>
    /// Cumulative times from the start: lights swap at 0.1 s, Buttons move at 1.2 s, Black_bg hides
    /// at 1.3 s, rightc and leftc shrink from 2.5 s, the 1c/2c group from 7.2 s, All_Items and
    /// Lights_On at 11.9 s, welcome in at 14.6 s and out at 17.3 s, character at 20.0 s, GameObject
    /// zooms at 24.7 s, audio starts at 29.4 s, GameObject rises at 32.1 s, drops at 39.8 s, resets
    /// at 44.5 s and Next enters at 49.2 s.
    /// </summary>
    IEnumerator Light_Off()
    {



        yield return new WaitForSeconds(0.1f);

        // The button component is disabled along with the sprites, so Light_off stops reacting to
        // clicks while Light_on shows in its place.
        GameObject.Find("Light_off").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("Light_off_G").GetComponent<SpriteRenderer>().enabled = false;


        GameObject.Find("Light_off").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("Light_on").GetComponent<SpriteRenderer>().enabled = true;



        yield return new WaitForSeconds(1.1f);


        // Without islocal, iTween reads this x and y as world coordinates.
        iTween.MoveTo(GameObject.Find("Buttons"), iTween.Hash("x", -9.5f, "y", -5.4f,
"time", 2.7f, "easeType", iTween.EaseType.easeInBounce));
        yield return new WaitForSeconds(0.1f);


        GameObject.Find("Black_bg").GetComponent<SpriteRenderer>().enabled = false;


        yield return new WaitForSeconds(0.1f);

        yield return new WaitForSeconds(1.1f);


        // Scaling x to 0 collapses rightc and leftc horizontally, and the 4.7 s wait below matches
        // the tween, so the next group starts only after they close.
        iTween.ScaleTo(GameObject.Find("rightc"), iTween.Hash("x", 0f,
         "time", 4.7f, "easeType", iTween.EaseType.linear));

        iTween.ScaleTo(GameObject.Find("leftc"), iTween.Hash("x", 0f,
         "time", 4.7f, "easeType", iTween.EaseType.linear));

        yield return new WaitForSeconds(4.7f);
        iTween.ScaleTo(GameObject.Find("1c"), iTween.Hash("x", 0.5f,
"time", 4.7f, "easeType", iTween.EaseType.linear));
        iTween.ScaleTo(GameObject.Find("2c"), iTween.Hash("x", 0.5f,
"time", 4.7f, "easeType", iTween.EaseType.linear));
        iTween.ScaleTo(GameObject.Find("open rightc"), iTween.Hash("x", 0f,
 "time", 4.7f, "easeType", iTween.EaseType.linear));

        iTween.ScaleTo(GameObject.Find("opn-leftc"), iTween.Hash("x", 0f,
         "time", 4.7f, "easeType", iTween.EaseType.linear));

        yield return new WaitForSeconds(4.7f);


        iTween.MoveTo(GameObject.Find("All_Items"), iTween.Hash("x", 0f, "y", 0f,
"time", 2.7f, "easeType", iTween.EaseType.easeOutBounce));


        // Lights_On runs as its own coroutine, so its waits overlap this timeline instead of
        // delaying it.
        StartCoroutine (Lights_On());
        yield return new WaitForSeconds(2.7f);


        iTween.MoveTo(GameObject.Find("welcome"), iTween.Hash("x", 0f, "y", 0f,
  "time", 2.7f, "easeType", iTween.EaseType.linear));
        yield return new WaitForSeconds(2.7f);

        iTween.MoveTo(GameObject.Find("welcome"), iTween.Hash("x", 0f, "y",4.5f,
  "time", 2.7f, "easeType", iTween.EaseType.linear));



        yield return new WaitForSeconds(2.7f);

        iTween.MoveTo(GameObject.Find("character"), iTween.Hash("x", 0f, "y", 0.54f,
        "time", 4.7f, "easeType", iTween.EaseType.linear));

        iTween.ScaleTo(GameObject.Find("character"), iTween.Hash("x", 1f,"y",1f,
       "time", 4.7f, "easeType", iTween.EaseType.linear));
        yield return new WaitForSeconds(4.7f);

        // GameObject grows about 5.45 times while it moves to y -10.42; both tweens last 4.7 s, so
        // they end together.
        iTween.ScaleTo(GameObject.Find ("GameObject"), iTween.Hash ("x",5.45109f,"y",5.45109f,
          "time", 4.7f, "easeType", iTween.EaseType.linear));

        iTween.MoveTo(GameObject.Find("GameObject"), iTween.Hash("x", 0f, "y", -10.42f,
"time", 4.7f, "easeType", iTween.EaseType.linear));
        yield return new WaitForSeconds(4.7f);

		// bg1's audio starts once bgs is gone; Next_Button later destroys bg1, which ends that
		// audio.
		Destroy(GameObject.Find("bgs"));
        GameObject.Find("bg1").GetComponent<AudioSource>().Play();

        GameObject.Find("character").GetComponent<Animator>().enabled = true;
        yield return new WaitForSeconds(2.7f);

        iTween.MoveTo(GameObject.Find("GameObject"), iTween.Hash("x", 0f, "y", 8.28f, 
"time", 7.7f, "easeType", iTween.EaseType.linear));

        yield return new WaitForSeconds(7.7f);
        iTween.MoveTo(GameObject.Find("GameObject"), iTween.Hash("x", 0f, "y", -10.67f,
"time", 4.7f, "easeType", iTween.EaseType.linear));

        yield return new WaitForSeconds(4.7f);
        // Scale 1 and position 0,0 together undo the earlier zoom and offsets.
        iTween.ScaleTo(GameObject.Find("GameObject"), iTween.Hash("x", 1f, "y", 1f, 
"time", 4.7f, "easeType", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("GameObject"), iTween.Hash("x", 0f, "y", 0f, 
"time", 4.7f, "easeType", iTween.EaseType.linear));

        yield return new WaitForSeconds(4.7f);

        iTween.MoveTo(GameObject.Find("Next"), iTween.Hash("x", 3.21f, "y", 2.5f, 
"time", 4.7f, "easeType", iTween.EaseType.easeOutBounce));


    }

    /// <summary>
    /// Timings from its start, about 11.9 s into Light_Off: red and blue lights at 0.1 s, music
    /// symbols at 2.8 s, rotators and speakers at 5.5 s, and beat at 6.2 s.
    /// </summary>
    IEnumerator Lights_On()
    {



        yield return new WaitForSeconds(0.1f);

        GameObject.Find ("red-light").GetComponent<Animator>().enabled = true;

        GameObject.Find("red-light (1)").GetComponent<Animator>().enabled = true;

        GameObject.Find("red-light (2)").GetComponent<Animator>().enabled = true;

        GameObject.Find("red-light (3)").GetComponent<Animator>().enabled = true;


        GameObject.Find ("blue-light").GetComponent<Animator>().enabled = true;

        GameObject.Find ("blue-light (1)").GetComponent<Animator>().enabled = true;

        GameObject.Find ("blue-light (2)").GetComponent<Animator>().enabled = true;

        yield return new WaitForSeconds(2.7f);




        GameObject.Find ("music-symbol_1").GetComponent<Animator>().enabled = true;

        GameObject.Find ("music-symbol_2").GetComponent<Animator>().enabled = true;

        GameObject.Find ("music-symbol_3").GetComponent<Animator>().enabled = true;

        GameObject.Find ("music-symbol_4").GetComponent<Animator>().enabled = true;

        yield return new WaitForSeconds(2.7f);


        GameObject.Find ("rotator-1").GetComponent<Animator>().enabled = true;
        GameObject.Find ("rotator-2").GetComponent<Animator>().enabled = true;

        GameObject.Find("rotator-1a").GetComponent<Animator>().enabled = true;
        GameObject.Find("rotator-2a").GetComponent<Animator>().enabled = true;

        GameObject.Find ("speaker-2").GetComponent<Animator>().enabled = true;

        GameObject.Find ("speaker-2a").GetComponent<Animator>().enabled = true;



        yield return new WaitForSeconds(0.7f);

        GameObject.Find ("beat").GetComponent<Animator>().enabled = true;
    }

	IEnumerator Next_Button()
	{


        yield return new WaitForSeconds(0.1f);
		GameObject.Find("clicks").GetComponent<AudioSource>().Play();
		Destroy(GameObject.Find("bg1"));

		// LoadScene completes on a later frame, so the SceneNumber assignment on the next line is
		// in place before the loaded scene's scripts run.
		SceneManager.LoadScene("LoadingScene");
		LoadingScene.SceneNumber = 9;
	}
}
