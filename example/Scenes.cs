using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part of each scene: the script objects with their fields, and the buttons that the
/// player taps wired to their messages, as the scenes hold them. Every other object that a script
/// looks up is a blank placeholder.
/// </summary>
public static class Scenes
{
	public static void Register ()
	{
		Engine.Scene ("Main", MainPage);
		Engine.Scene ("selection_Bg", () => Buttons (Script<selection_scene> ("selection"),
			"blu_light", "Select_Left", "red_light", "Select_Right", "next", "NextScene_Btn"));
		Engine.Scene ("LoadingScene", () => Script<LoadingScene> ("loading"));
		Engine.Scene (2, PowerStation);
		Engine.Scene (6, ControlRoom);
		Engine.Scene (7, () => Buttons (Script<LastScene_2> ("last_scene"), "Light_off", "Light_Off", "Next", "Next_Button"));
	}

	static T Script<T> (string name) where T : Component, new() => new GameObject (name).AddComponent<T> ();

	static GameObject Inactive (string name)
	{
		var inactive = new GameObject (name);
		inactive.SetActive (false);
		return inactive;
	}

	/// <summary>A sprite that the scene holds hidden until a script shows it.</summary>
	static void Hidden (string name) => Script<SpriteRenderer> (name).enabled = false;

	/// <summary>A tk2dButton on a new object of that name, sending its message to the script's object.</summary>
	static void Button (Component script, string name, string message, object argument = null, bool enabled = true)
	{
		var button = Script<tk2dButton> (name);
		button.targetObject = script.gameObject;
		button.messageName = message;
		button.messageArgument = argument;
		button.enabled = enabled;
	}

	static void Buttons (Component script, params string[] namesAndMessages)
	{
		for (int i = 0; i < namesAndMessages.Length; i += 2) Button (script, namesAndMessages[i], namesAndMessages[i + 1]);
	}

	static void MainPage ()
	{
		var music = new GameObject ("bgs");
		music.AddComponent<BgSoundScript> ();
		// The music plays on awake.
		music.AddComponent<AudioSource> ().Play ();
		Script<CallOuts> ("Callouts").transform.localPosition = new Vector3 (0, 4.5f);
		var exit = Script<ExitPopUp> ("ExitPopUp");
		exit.ExitPopBg = new GameObject ("ExitPopBg");
		exit.ExitPopBg.AddComponent<Image> ();
		exit.playOfMainPage = new GameObject ("play");
		exit.rateOfMainPage = new GameObject ("rate");
		exit.moreFunOfMainPage = new GameObject ("more_fun");
		exit.arrayOfColors = new[] { new Color (1, 0.8f, 0.2f), new Color (0.4f, 0.8f, 1), new Color (0.6f, 1, 0.4f) };
		exit.RateUs_Android = "https://store.example/rate";
		exit.MoreFun_Android = "https://store.example/more";
		exit.buttonAudioSource = exit.gameObject.AddComponent<AudioSource> ();
		exit.buttonClickSound = new AudioClip { name = "button click" };
		Buttons (exit, "Yes", "YesButton", "No", "NoButton", "Rate", "rateButton", "More fun", "moreFunButton");
	}

	static void PowerStation ()
	{
		var station = Script<power_generation_script> ("power_station");
		station.bg_1 = Inactive ("bg_1");
		station.bg_2 = Inactive ("bg_2");
		station.bg_3 = Inactive ("bg_3");
		station.coal_object = Inactive ("coal");
		Script<Camera> ("tk2dCamera");
		Script<eventScript> ("sparks");
		Hidden ("Text");
		Buttons (station, "on-button", "on_button", "rotator", "drum_handle", "activate", "turbine_activate", "Next", "Next_Button");
		// The stages before them switch these two on.
		Button (station, "on_", "on_boiler", enabled: false);
		Button (station, "activate-button", "activate_button", enabled: false);
	}

	static void ControlRoom ()
	{
		var room = Script<control_room> ("control_room");
		room.red_light_1 = new GameObject ("red_light_1");
		room.red_light_2 = new GameObject ("red_light_2");
		room.red_light_3 = new GameObject ("red_light_3");
		room.res_lights = new GameObject ("res_lights");
		room.text_1 = Script<Text> ("text_1");
		room.text_2 = Script<Text> ("text_2");
		room.text_3 = Script<Text> ("text_3");
		Hidden ("You-select-Acurate-value");
		Buttons (room, "read_me", "read_me", "cross_button", "cross_button", "next-button", "next_Button", "cross_button_2", "Red_Btn_Instruction");
		// The stages before them switch these on.
		Button (room, "regulator", "regulator", enabled: false);
		Button (room, "yellow-1", "Yellow_Btn", enabled: false);
		for (int i = 1; i <= 5; i++) Button (room, "off-button (" + i + ")", "flip_button", i, false);
		string[] systems = { "Red_Btn_1", "Green_Btn_2", "Green_Btn_3", "Green_Btn_4", "Orange_Btn_5", "Orange_Btn_6", "Red_Btn_7", "Red_Btn_8", "Red_Btn_9" };
		for (int i = 1; i <= 9; i++) Button (room, "sytem_btn (" + i + ")", systems[i - 1], enabled: false);
	}
}
