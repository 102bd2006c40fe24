/*
 * Gathers static shortcuts that find a scene object by name with GameObject.Find and then toggle
 * one of its components, set a sprite property or hand the object to iTween. Each call searches
 * again, so a missing or inactive name, or an object without the requested component, makes the
 * call throw. The methods share no state, and the overloads that take a GameObject skip the
 * search. Every tween uses linear easing except the bounce case, and most of the move helpers work
 * in local coordinates.
 */
using UnityEngine;

namespace torvatro{
public class Config : MonoBehaviour {

		#region public static void anime On

		/// <summary>
		/// Enabling or disabling the whole Animator starts or halts its updates; the overload below
		/// plays a named state instead.
		/// </summary>
		public static void _Animation_Enable(string ob, bool flag)
		{
			GameObject.Find (ob).GetComponent<Animator>().enabled = flag;
		
		}

		public static void _Animation_Enable(string ob, string clip)
		{
		
			GameObject.Find (ob).GetComponent<Animator>().Play(clip);
		
		}

		#endregion

	#region public static void Box_Collider

		public static void _Box_Collider_Enable(string ob, bool flag)
		{
			GameObject.Find (ob).GetComponent<BoxCollider>().enabled = flag;
		
		}

		public static void _Box_Collider_Enable(GameObject ob, bool flag)
		{
			ob.GetComponent<BoxCollider>().enabled = flag;
		}

		#endregion

		#region public static void _Button On

		public static void _Button_Enable(string ob, bool flag)
		{
			GameObject.Find (ob).GetComponent<tk2dButton> ().enabled = flag;
		}

		#endregion

		#region public static void Apacity_Color
		public static void _Apacity_Color(string ob, float value)
		{
			// Replaces the whole color, not just the alpha, so any tint is lost; a value of 0.5
			// gives white at half opacity (1, 1, 1, 0.5).
			GameObject.Find (ob).GetComponent<SpriteRenderer>().color = new Color (1f, 1f, 1f, value);
		}
		#endregion

		#region public static void itween On

		public static void _Move_Path(string ob, string path, float time)
		{
			// The path is looked up by name through iTweenPath, and with no islocal the object
			// follows it in world coordinates.
			iTween.MoveTo (GameObject.Find (ob), iTween.Hash ("path", iTweenPath.GetPath(path), "easeType",
				iTween.EaseType.linear, "time", time));
		}

		public static void _Move(string ob, float x, float y, float time)
		{
			iTween.MoveTo (GameObject.Find (ob), iTween.Hash ("x", x, 
				"y", y, "easeType", iTween.EaseType.linear, "time", time, "islocal", true));
		
		}

		/// <summary>
		/// Only "bounce", "loop" and "pingpong" have any effect. "bounce" moves in world space with
		/// easeInOutBounce, while "loop" and "pingpong" move locally and are passed on as iTween's
		/// looptype. Any other string leaves the object where it is.
		/// </summary>
		public static void _Move(string ob, float x, float y, float time, string str)
		{
			
			if (str == "bounce") 
			{iTween.MoveTo (GameObject.Find (ob), iTween.Hash ("x", x, 
					"y", y, 
					"time", time, "easeType", iTween.EaseType.easeInOutBounce));
			
			}
			else
				if (str == "loop" || str == "pingpong")
			{iTween.MoveTo (GameObject.Find (ob), iTween.Hash ("x", x, 
					"y", y, "easeType", iTween.EaseType.linear, "time", time, "islocal", true, "looptype", str));
			
			}
		}

		/// <summary>
		/// Only y is given, so x and z keep their current values.
		/// </summary>
		public static void _Move(string ob, float y, float time)
		{
			iTween.MoveTo (GameObject.Find (ob), iTween.Hash ( 
				"y", y, "easeType", iTween.EaseType.linear, "time", time, "islocal", true));
		}

		public static void _Move_X(string ob, float x, float time)
		{
		
			iTween.MoveTo (GameObject.Find (ob), iTween.Hash ( 
				"x", x, "easeType", iTween.EaseType.linear, "time", time, "islocal", true));
		
		}

		public static void _Move(GameObject ob, float x, float y, float time)
		{
			iTween.MoveTo (ob, iTween.Hash ("x", x, 
				"y", y, "easeType", iTween.EaseType.linear, "time", time, "islocal", true));
		
		}

		#endregion

		#region public static _scale On

		public static void _Scale_As_Y(string ob, float y, float time)
		{
			iTween.ScaleTo (GameObject.Find (ob), iTween.Hash (
				"y", y, "easeType", iTween.EaseType.linear, "time", time));
		}

		public static void _Scale(string ob, float x, float y, float time)
		{
			iTween.ScaleTo (GameObject.Find (ob), iTween.Hash (
				"x", x, "y", y, "easeType", iTween.EaseType.linear, "time", time));
		}

		/// <summary>
		/// With looptype loop, the scale snaps back to its start value after each cycle and repeats
		/// without end.
		/// </summary>
		public static void _Scale_As_Loop(string ob, float x, float y, float time)
		{

			iTween.ScaleTo (GameObject.Find (ob), iTween.Hash (
				"x", x, "y", y, "easeType", iTween.EaseType.linear, "time", time,
				"looptype", "loop"));
		}

		#endregion

		#region public static void Parent On

		public static void _Parent_Change(string ob, string parent)
		{
			// Setting transform.parent keeps the world position, so the object stays put on screen
			// while its local position is recomputed for the new parent.
			GameObject.Find (ob).transform.parent = GameObject.Find (parent).transform;
		}

		#endregion

		#region public static void Rotate On

		public static void _Rotation_Z_Angle(string ob, float rotate_z, float time)
		{
			iTween.RotateTo (GameObject.Find (ob), iTween.Hash (
				"z", rotate_z, "easeType", iTween.EaseType.linear, "time", time));
		}

		#endregion

	#region public static void Sprite_Renderer

		public static void _Sprite_Renderer_Enable(string ob, bool flag)
		{
			GameObject.Find (ob).GetComponent<SpriteRenderer>().enabled = flag;
		
		}

		public static void _Sprite_Renderer_Enable(GameObject ob, bool flag)
		{
			ob.GetComponent<SpriteRenderer>().enabled = flag;
		}

		#endregion

		#region public static void Particle

		/// <summary>
		/// Only 1 plays and only 0 stops; other values do nothing, unlike play_sound, where any
		/// value but 1 stops.
		/// </summary>
		public static void _Particle_Mode(string ob, int i)
		{
			if (i == 1)
			{GameObject.Find (ob).GetComponent<ParticleSystem>().Play();
			
			}
			if (i == 0)
			{
				GameObject.Find (ob).GetComponent<ParticleSystem>().Stop();
			}

		}

		#endregion

		#region public static void play_sound sound

		public static void play_sound(string ob, int i)
		{
			if (i == 1)
			{GameObject.Find (ob).GetComponent<AudioSource>().Play();
				
			}
			else
			{GameObject.Find (ob).GetComponent<AudioSource>().Stop();}
		}

		#endregion

		#region public static void Script

		//add script

		public static void add_drag(string ob)
		{

			// AddComponent adds a new Drag on every call, so calling this twice leaves two Drags,
			// while _destroy_drag removes only the one GetComponent returns.
			GameObject.Find (ob).AddComponent<Drag>();

		}

		//destroy scrips 

		public static void _destroy_drag(string ob)
		{
			Destroy (GameObject.Find (ob).GetComponent<Drag>());
		}

		public static void _destroy_drag(GameObject ob)
		{
			Destroy (ob.GetComponent<Drag>());
		}

		#endregion


		#region public static void set transform

		public static void _set_position(string ob, float x, float y)
		{
			// A Vector2 converts to a Vector3 with z set to 0, so this also resets the local z.
			GameObject.Find (ob).transform.localPosition = new Vector2 (x, y);
		}

		#endregion

		#region public static void change sprite

		public static void _change_sprite(string ob, Sprite sp)
		{
			GameObject.Find (ob).GetComponent<SpriteRenderer>().sprite = sp;
		
		}

		#endregion

		#region public static void rotate local

		public static void z_rotate_local(string ob, float rotate_z, float time)
		{
			iTween.RotateTo (GameObject.Find (ob), iTween.Hash (
				"z", rotate_z, "easeType", iTween.EaseType.linear, "time", time, "islocal", true));
		}

		/// <summary>
		/// With pingpong, the object swings back and forth between its start angle and rotate_z
		/// without stopping.
		/// </summary>
		public static void z_rotate_local_pingpong(string ob, float rotate_z, float time)
		{
			iTween.RotateTo (GameObject.Find (ob), iTween.Hash (
				"z", rotate_z, "easeType", iTween.EaseType.linear, "time", time, "islocal", true, "looptype", "pingpong"));

		}

		#endregion

	#region public static void change order

		public static void _change_layer(string ob, int order)
		{
		
			GameObject.Find (ob).GetComponent<SpriteRenderer>().sortingOrder = order;
		
		}

		#endregion

	#region public static void move_obj_speed

		/// <summary>
		/// Speed replaces time, so the duration depends on distance: moving 4 units at speed 2
		/// takes 2 seconds.
		/// </summary>
		public static void move_obj_speed(string ob, float x, float y, float speed)
		{

			iTween.MoveTo (GameObject.Find (ob), iTween.Hash ("x", x, 
				"y", y, "easeType", iTween.EaseType.linear, "speed", speed, "islocal", true));
		}

		#endregion

	#region public static void hit_particle _sound
		public static void Hit_()
		{
			play_sound ("cc (1)", 1);
			_Particle_Mode ("Hit_03", 1);
		}
	
		/// <summary>
		/// Builds the particle object's name from i, so i = 2 looks for "Hit_03 (2)"; both
		/// overloads also play the sound on "cc (1)".
		/// </summary>
		public static void Hit_(int i)
		{
			play_sound ("cc (1)", 1);
			_Particle_Mode ("Hit_03 (" + i + ")", 1);
		}

		#endregion
	#region public static void clip_anime

		public static void clip_anime(string ob, string clip)
		{
			GameObject.Find (ob).GetComponent<Animator> ().Play (clip);
		}
		#endregion
}
}
