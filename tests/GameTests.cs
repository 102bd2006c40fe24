/*
 * Each test resets the static engine, registers the scenes from example/ and loads one of them. It
 * then drives the game through Engine with taps, Escape presses and slider values, each followed
 * by a span of game time long enough for the motion it waits for. It checks positions, button
 * states, sounds and the loaded scene. The last two tests call Config's helpers on placeholder
 * objects that GameObject.Find makes for names the scene does not hold.
 */
using System.Linq;
using torvatro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The engine is static state.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// One test a job, loading the scenes as example/ registers them and tapping its wired buttons;
/// then the rules the jobs rest on.
/// </summary>
public class GameTests
{
	/// <summary>
	/// Reset keeps the registered builders, so Register only overwrites them. The 0.1 s run is two
	/// frames: the first builds the scene and calls every Start, and the second lets any load
	/// queued by a Start take effect.
	/// </summary>
	static void Load (object scene)
	{
		Engine.Reset ();
		Scenes.Register ();
		if (scene is int index) SceneManager.LoadScene (index);
		else SceneManager.LoadScene ((string)scene);
		Engine.Run (0.1f);
	}

	/// <summary>
	/// Engine.Tap sends OnMouseDown and OnMouseUp between frames, so the button's message has
	/// already run before the frames that follow.
	/// </summary>
	static void Tap (string name, float seconds)
	{
		Engine.Tap (GameObject.Find (name));
		Engine.Run (seconds);
	}

	/// <summary>
	/// The key is read only by the Update calls of the next frame, since each frame clears the keys
	/// at its end. Of the two frames, the first sees the key and the second carries out any load
	/// queued in response.
	/// </summary>
	static void Escape ()
	{
		Engine.Press (KeyCode.Escape);
		Engine.Run (0.1f);
	}

	/// <summary>
	/// Compares x and y to two decimal places; z is not checked.
	/// </summary>
	static void AssertAt (float x, float y, Vector3 position)
	{
		Assert.Equal (x, position.x, 2);
		Assert.Equal (y, position.y, 2);
	}

	/// <summary>
	/// A name the scene does not hold gives a new placeholder whose added tk2dButton is enabled, so
	/// the check reads true for it.
	/// </summary>
	static bool Enabled (string button) => GameObject.Find (button).GetComponent<tk2dButton> ().enabled;

	/// <summary>
	/// The stub's Slider keeps any value unclamped, so 60 to 70 reach the script as set. The 1.5 s
	/// gives its Update 30 frames to react.
	/// </summary>
	static void Sliders (float first, float second, float third)
	{
		GameObject.Find ("Slider_1").GetComponent<Slider> ().value = first;
		GameObject.Find ("Slider_2").GetComponent<Slider> ().value = second;
		GameObject.Find ("Slider (3)").GetComponent<Slider> ().value = third;
		Engine.Run (1.5f);
	}

	[Fact]
	public void LoadingScreenOpensTheSceneNumberSetAfterTheLoadCall ()
	{
		Load ("Main");
		SceneManager.LoadScene ("LoadingScene");
		// LoadScene only queues the load, so a SceneNumber set after the call is still the one
		// that LoadingScene's Start reads in the next frame.
		LoadingScene.SceneNumber = 6;
		Engine.Run (0.05f);
		Assert.Equal ("LoadingScene", Engine.scene);
		// The LoadScene (6) queued by Start in the first frame is carried out at the start of this
		// one.
		Engine.Run (0.05f);
		Assert.Equal (6, Engine.scene);
	}

	[Fact]
	public void MusicIsKeptAcrossALoad ()
	{
		Load ("Main");
		var music = GameObject.Find ("bgs");
		SceneManager.LoadScene ("selection_Bg");
		Engine.Run (0.1f);
		Assert.Equal ("selection_Bg", Engine.scene);
		// A load removes every object that is not kept, and Find would then make a fresh bgs, so
		// the same object shows that the music survived.
		Assert.Same (music, GameObject.Find ("bgs"));
		Assert.True (music.GetComponent<AudioSource> ().isPlaying);
	}

	[Fact]
	public void CallOutsSlideDownAndBack ()
	{
		Load ("Main");
		var callouts = GameObject.Find ("Callouts").transform;
		// The way down ends in the frame where the way back starts.
		Engine.Run (2.55f);
		Assert.Equal (1f, callouts.localPosition.y, 2);
		Engine.Run (2.6f);
		Assert.Equal (4.5f, callouts.localPosition.y, 2);
	}

	[Fact]
	public void DragKeepsTheGrabOffsetUntilItIsDestroyed ()
	{
		Load ("Main");
		Config.add_drag ("plug");
		var plug = GameObject.Find ("plug");
		var drag = plug.GetComponent<Drag> ();
		int down = 0, moves = 0, up = 0;
		drag.ActionDownEvent += () => down++;
		drag.ActionMoveEvent += () => moves++;
		drag.ActionUpEvent += () => up++;
		// The camera is a new one at the origin, so 64 pixels make a world unit from the screen
		// centre (480, 320). The pointer goes from world (0.3125, 0.3125) to (2.3125, 1.3125), a
		// move of (2, 1).
		Input.mousePosition = new Vector3 (500, 340);
		Engine.MouseDown (plug);
		Assert.False (Cursor.visible);
		Input.mousePosition = new Vector3 (628, 404);
		Engine.Run (0.1f);
		Engine.MouseUp ();
		Assert.True (Cursor.visible);
		AssertAt (2, 1, plug.transform.position);
		// The 0.1 s is two frames, and each sends OnMouseDrag to the held plug, hence two moves
		// between one down and one up.
		Assert.Equal ((1, 2, 1), (down, moves, up));

		Config._destroy_drag ("plug");
		Engine.MouseDown (plug);
		Input.mousePosition = new Vector3 (0, 0);
		Engine.Run (0.1f);
		Engine.MouseUp ();
		// With the drag removed, the pointer's move to (0, 0) leaves the plug where it was.
		AssertAt (2, 1, plug.transform.position);
	}

	[Fact]
	public void ExitPromptOpensClosesLinksAndQuits ()
	{
		Load ("Main");
		var exit = GameObject.Find ("ExitPopUp").GetComponent<ExitPopUp> ();
		Escape ();
		Assert.True (exit.ExitPopBg.activeSelf);
		Assert.Contains (exit.ExitPopBg.GetComponent<Image> ().color, exit.arrayOfColors);
		Assert.False (exit.playOfMainPage.activeSelf || exit.rateOfMainPage.activeSelf || exit.moreFunOfMainPage.activeSelf);

		Tap ("Rate", 0.1f);
		Assert.Equal (exit.RateUs_Android, Application.openedURL);
		Tap ("More fun", 0.1f);
		Assert.Equal (exit.MoreFun_Android, Application.openedURL);

		Tap ("No", 0.1f);
		Assert.False (exit.ExitPopBg.activeSelf);
		Assert.Equal (Color.white, exit.ExitPopBg.GetComponent<Image> ().color);
		Assert.True (exit.playOfMainPage.activeSelf && exit.rateOfMainPage.activeSelf && exit.moreFunOfMainPage.activeSelf);

		Escape ();
		Tap ("Yes", 0.1f);
		// Quit sets the flag that ends Engine.Run, so the rest of the 0.1 s is not played.
		Assert.True (Application.quit);
	}

	[Fact]
	public void SelectionStoresTheChoiceAndOpensThePowerStation ()
	{
		Load ("selection_Bg");
		Tap ("blu_light", 0.2f);
		Assert.Equal (1, GameManager.Instance.select_Scene);
		Tap ("red_light", 4.8f);
		Assert.Equal (2, GameManager.Instance.select_Scene);
		AssertAt (-0.5f, -0.7f, GameObject.Find ("next").transform.position);
		Tap ("next", 0.3f);
		Assert.Equal (2, Engine.scene);
	}

	[Fact]
	public void EscapeLeavesEachScene ()
	{
		// Each pair holds a scene and the scene that Escape should lead to. Load resets the engine
		// for each pair.
		foreach (var (scene, back) in new (object, object)[] { ("selection_Bg", "Main"), (2, "selection_Bg"), (6, "selection_Bg"), (7, "selection_Bg") }) {
			Load (scene);
			Escape ();
			Assert.Equal (back, Engine.scene);
		}
	}

	[Fact]
	public void PowerStationRunsItsFiveStages ()
	{
		// GameManager is not touched by Engine.Reset, so the test sets both choices itself rather
		// than taking what an earlier test left.
		GameManager.Instance.select_Bg = 1;
		GameManager.Instance.select_Scene = 2;
		Load (2);
		var station = GameObject.Find ("power_station").GetComponent<power_generation_script> ();
		Assert.Equal ((true, false, true), (station.bg_1.activeSelf, station.bg_2.activeSelf, station.bg_3.activeSelf));
		var camera = GameObject.Find ("tk2dCamera").transform;

		Tap ("on-button", 12);
		Assert.False (Enabled ("on-button"));
		Assert.Equal (2.11f, GameObject.Find ("Axe_characte").transform.localPosition.x, 2);
		Assert.Equal (7.02f, camera.position.x, 2);
		AssertAt (3.3f, -1.08f, GameObject.Find ("coal").transform.localPosition);

		// As Scenes wires them, on_ and activate-button start disabled, and each stage before is
		// expected to switch on the next.
		Assert.False (Enabled ("on_"));
		Tap ("rotator", 11);
		Assert.True (Enabled ("on_"));

		Tap ("on_", 14);
		Assert.Equal (11.79f, camera.position.x, 2);
		Assert.True (Enabled ("activate-button"));

		Tap ("activate-button", 12);
		Assert.Equal (21.44f, camera.position.x, 2);
		Assert.True (GameObject.Find ("Glow_particle").GetComponent<ParticleSystem> ().isPlaying);

		Tap ("activate", 15);
		Assert.Equal (30.58f, camera.position.x, 2);
		AssertAt (33, -1, GameObject.Find ("Next").transform.position);

		Tap ("Next", 0.3f);
		Assert.Equal (6, Engine.scene);
	}

	[Fact]
	public void SparksAnimationEventPlaysTheSparks ()
	{
		Load (2);
		// Sends the animation event directly, as the sparks' clip would.
		GameObject.Find ("sparks").SendMessage ("PrintFloat", 1f);
		Assert.True (GameObject.Find ("SparksEffect").GetComponent<ParticleSystem> ().isPlaying);
	}

	[Fact]
	public void ControlRoomLampsLightOutsideTheBandAndNextSlidesInOnce ()
	{
		Load (6);
		var room = GameObject.Find ("control_room").GetComponent<control_room> ();
		// A first slider of 60 or 70 lights lamp 1, while 61 and 69 leave lamps 2 and 3 dark.
		Sliders (60, 61, 69);
		Assert.True (room.red_light_1.activeSelf);
		Assert.False (room.red_light_2.activeSelf);
		Assert.False (room.red_light_3.activeSelf);
		Assert.True (room.res_lights.activeSelf);
		Sliders (70, 61, 69);
		Assert.True (room.red_light_1.activeSelf);

		Sliders (65, 61, 69);
		Assert.False (room.res_lights.activeSelf);
		var next = GameObject.Find ("next-button").transform;
		Assert.Equal (-1.78f, next.localPosition.x, 2);

		// With next moved away, a second trip out of the band and back must not slide it in again.
		next.localPosition = new Vector3 (5, 0);
		Sliders (60, 61, 69);
		Sliders (65, 61, 69);
		Assert.Equal (5f, next.localPosition.x, 2);
	}

	[Fact]
	public void ControlRoomStagesLeadToTheLastScene ()
	{
		Load (6);
		Engine.Run (2.5f);
		Tap ("read_me", 2.5f);
		Tap ("cross_button", 6.5f);
		Sliders (65, 65, 65);
		Tap ("next-button", 4);
		Assert.Equal (-9f, GameObject.Find ("GameObject").transform.eulerAngles.z, 2);

		Assert.False (Enabled ("regulator"));
		Tap ("cross_button_2", 3);
		Assert.True (Enabled ("regulator"));
		Tap ("regulator", 4);
		Assert.Equal (52f, GameObject.Find ("regulator").transform.eulerAngles.z, 2);

		// Each of the first four switches flips its sprite, and yellow-1 stays disabled until all
		// four are flipped.
		for (int i = 1; i <= 4; i++) {
			Assert.False (Enabled ("yellow-1"));
			Assert.True (Enabled ("off-button (" + i + ")"));
			Tap ("off-button (" + i + ")", 0.6f);
			Assert.True (GameObject.Find ("off-button (" + i + ")").GetComponent<SpriteRenderer> ().flipY);
		}
		Assert.True (Enabled ("yellow-1"));
		Assert.True (Enabled ("sytem_btn (9)"));

		Tap ("sytem_btn (3)", 0.3f);
		Assert.False (Enabled ("sytem_btn (3)"));
		// Of the sprites 10 (0) to 10 (11), only 10 (3) is shown after the third system button.
		Assert.Equal (new[] { 3 }, Enumerable.Range (0, 12).Where (i => GameObject.Find ("10 (" + i + ")").GetComponent<SpriteRenderer> ().enabled));

		Tap ("yellow-1", 3);
		Assert.Equal (new[] { 6 }, Enumerable.Range (0, 12).Where (i => GameObject.Find ("10 (" + i + ")").GetComponent<SpriteRenderer> ().enabled));
		Assert.False (Enabled ("sytem_btn (1)") || Enabled ("sytem_btn (9)"));
		AssertAt (1.06f, -2.4f, GameObject.Find ("next-button").transform.position);

		Tap ("next-button", 0.2f);
		Assert.Equal (7, Engine.scene);
	}

	[Fact]
	public void LastSceneShowEndsWithNext ()
	{
		Load ("Main");
		var music = GameObject.Find ("bgs");
		SceneManager.LoadScene (7);
		Engine.Run (0.1f);
		Tap ("Light_off", 55);
		Assert.False (Enabled ("Light_off"));
		Assert.NotSame (music, GameObject.Find ("bgs"));
		Assert.True (GameObject.Find ("bg1").GetComponent<AudioSource> ().isPlaying);
		var show = GameObject.Find ("GameObject").transform;
		AssertAt (0, 0, show.position);
		Assert.Equal (1f, show.localScale.x, 2);
		AssertAt (3.21f, 2.5f, GameObject.Find ("Next").transform.position);

		var bg1 = GameObject.Find ("bg1");
		Tap ("Next", 0.15f);
		Assert.NotSame (bg1, GameObject.Find ("bg1"));
		Assert.Equal (7, Engine.scene);
		Engine.Run (0.1f);
		// Build index 9 is not in this build, so the loading screen stays.
		Assert.Equal ("LoadingScene", Engine.scene);
	}

	[Fact]
	public void ConfigMoveBranches ()
	{
		Load ("Main");
		foreach (var name in new[] { "bounce", "loop", "pingpong", "other" }) {
			var parent = GameObject.Find ("parent " + name);
			// Each name gives a placeholder at the origin. Parented under a holder at (10, 0) with
			// its world position kept, as the last test shows for _Parent_Change, it starts at
			// local (-10, 0), which the other branch leaves as it is.
			parent.transform.position = new Vector3 (10, 0);
			Config._Parent_Change (name, "parent " + name);
			Config._Move (name, 1, 2, 1, name);
		}
		// 1.25 s is 25 frames, the span over which the moves have run when the positions are read.
		Engine.Run (1.25f);
		// The bounce branch moves in world space, the others locally.
		AssertAt (1, 2, GameObject.Find ("bounce").transform.position);
		AssertAt (-7.25f, 0.5f, GameObject.Find ("loop").transform.localPosition);
		AssertAt (-1.75f, 1.5f, GameObject.Find ("pingpong").transform.localPosition);
		AssertAt (-10, 0, GameObject.Find ("other").transform.localPosition);
	}

	[Fact]
	public void ConfigParticleSoundAndTransformRules ()
	{
		Load ("Main");
		var particles = GameObject.Find ("fx").GetComponent<ParticleSystem> ();
		Config._Particle_Mode ("fx", 1);
		Assert.True (particles.isPlaying);
		// Mode 2 leaves the state as it was: still playing after mode 1, and still stopped after
		// mode 0.
		Config._Particle_Mode ("fx", 2);
		Assert.True (particles.isPlaying);
		Config._Particle_Mode ("fx", 0);
		Assert.False (particles.isPlaying);
		Config._Particle_Mode ("fx", 2);
		Assert.False (particles.isPlaying);

		var sound = GameObject.Find ("sound").GetComponent<AudioSource> ();
		Config.play_sound ("sound", 1);
		Assert.True (sound.isPlaying);
		Config.play_sound ("sound", 2);
		Assert.False (sound.isPlaying);

		var moved = GameObject.Find ("moved").transform;
		moved.localPosition = new Vector3 (4, 4, 4);
		// The new x and y replace the old ones and z goes from 4 to 0.
		Config._set_position ("moved", 1, 2);
		Assert.Equal ((1f, 2f, 0f), (moved.localPosition.x, moved.localPosition.y, moved.localPosition.z));

		GameObject.Find ("holder").transform.position = new Vector3 (3, 1);
		Config._Parent_Change ("moved", "holder");
		// The holder at (3, 1) keeps the world position (1, 2), so the local one becomes (1 − 3, 2
		// − 1) = (−2, 1).
		AssertAt (1, 2, moved.position);
		AssertAt (-2, 1, moved.localPosition);
	}
}
