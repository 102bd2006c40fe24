using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using torvatro;

// The host's part: registers the scenes, then plays the game from the main page to quit as a
// player would, each step after the animations of the one before have finished. The trace prints
// what the scripts do, with the game time.
Scenes.Register ();

Heading ("1. Main page");
SceneManager.LoadScene ("Main");
Engine.Run (5.5f);
Config.add_drag ("plug");
var plug = GameObject.Find ("plug");
Input.mousePosition = new Vector3 (500, 340);
Engine.MouseDown (plug);
Input.mousePosition = new Vector3 (628, 404);
Engine.Run (0.5f);
Engine.MouseUp ();
Engine.Print ("plug", "dragged to " + plug.transform.position + ", grabbed at " + Camera.main.ScreenToWorldPoint (new Vector3 (500, 340)));
Config._destroy_drag ("plug");
Escape (0.5f);
Tap ("Rate", 0.2f);
Tap ("More fun", 0.2f);
Tap ("No", 0.5f);
// The play button's script is not in this code.
SceneManager.LoadScene ("selection_Bg");
Engine.Run (5);

Heading ("2. Process selection");
Tap ("red_light", 5);
Engine.Print ("GameManager", "select_Scene " + GameManager.Instance.select_Scene);
Tap ("next", 1);

Heading ("3. Power station");
Tap ("on-button", 12);
Tap ("rotator", 11);
Tap ("on_", 14);
Tap ("activate-button", 12);
Tap ("activate", 15);
// The sparks' animation event.
GameObject.Find ("sparks").SendMessage ("PrintFloat", 1f);
Tap ("Next", 1);

Heading ("4. Control room");
Engine.Run (2.5f);
Tap ("read_me", 2.5f);
Tap ("cross_button", 6.5f);
Sliders (50, 75, 65);
Sliders (65, 62, 68);
Tap ("next-button", 4);
Tap ("cross_button_2", 3);
Tap ("regulator", 4);
for (int i = 1; i <= 5; i++) Tap ("off-button (" + i + ")", 0.6f);
foreach (int i in new[] { 1, 2, 5, 7 }) Tap ("sytem_btn (" + i + ")", 0.3f);
Tap ("yellow-1", 3);
Tap ("next-button", 1);

Heading ("5. Closing show");
Tap ("Light_off", 55);
Escape (5);
Escape (1);
Escape (0.5f);
Tap ("Yes", 10);

static void Heading (string title) => Console.WriteLine (Environment.NewLine + "== " + title + " ==");

static void Tap (string name, float seconds)
{
	Engine.Print ("player", "taps " + name);
	Engine.Tap (GameObject.Find (name));
	Engine.Run (seconds);
}

static void Escape (float seconds)
{
	Engine.Print ("player", "presses Escape");
	Engine.Press (KeyCode.Escape);
	Engine.Run (seconds);
}

static void Sliders (float first, float second, float third)
{
	Engine.Print ("player", $"sets the sliders to {first}, {second}, {third}");
	GameObject.Find ("Slider_1").GetComponent<Slider> ().value = first;
	GameObject.Find ("Slider_2").GetComponent<Slider> ().value = second;
	GameObject.Find ("Slider (3)").GetComponent<Slider> ().value = third;
	Engine.Run (1.5f);
}
