// Small working replacement for the iTween tweening asset and its iTweenPath component: MoveTo,
// ScaleTo and RotateTo with the keys the scripts pass. Written from the scripts' calls; not iTween.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// A tween is a component on its object that advances every frame; a new tween of the same kind
/// replaces the one running there. At its end it sets the exact target and removes itself.
/// </summary>
public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeInBounce, easeOutBounce, easeInOutBounce }
	public enum LoopType { none, loop, pingPong }

	string kind;
	bool local, back;
	Vector3[] points;
	float time, elapsed;
	EaseType ease;
	LoopType loop;

	/// <summary>Keys are read without regard to case.</summary>
	public static Hashtable Hash (params object[] args)
	{
		var hash = new Hashtable (StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args) => Launch (target, args, "moved");
	public static void ScaleTo (GameObject target, Hashtable args) => Launch (target, args, "scaled");
	public static void RotateTo (GameObject target, Hashtable args) => Launch (target, args, "rotated");

	static void Launch (GameObject target, Hashtable args, string kind)
	{
		foreach (var running in target.components.OfType<iTween> ().Where (t => t.kind == kind).ToList ()) Destroy (running);
		var tween = target.AddComponent<iTween> ();
		tween.kind = kind;
		tween.local = args["islocal"] is bool local && local;
		var from = tween.Value;
		var to = from;
		if (args.Contains ("x")) to.x = Convert.ToSingle (args["x"]);
		if (args.Contains ("y")) to.y = Convert.ToSingle (args["y"]);
		if (args.Contains ("z")) to.z = Convert.ToSingle (args["z"]);
		tween.points = new[] { from }.Concat (args["path"] as Vector3[] ?? new[] { to }).ToArray ();
		float length = 0;
		for (int i = 1; i < tween.points.Length; i++) length += Vector3.Distance (tween.points[i - 1], tween.points[i]);
		tween.time = args.Contains ("speed") ? length / Convert.ToSingle (args["speed"]) : Convert.ToSingle (args["time"] ?? 1f);
		tween.ease = Read (args["easetype"], EaseType.linear);
		tween.loop = Read (args["looptype"], LoopType.none);
	}

	/// <summary>An enum value, or its name.</summary>
	static T Read<T> (object value, T otherwise) where T : struct, Enum =>
		value is T e ? e : value is string name ? Enum.Parse<T> (name, true) : otherwise;

	Vector3 Value {
		get => kind == "scaled" ? transform.localScale
			: kind == "rotated" ? (local ? transform.localEulerAngles : transform.eulerAngles)
			: local ? transform.localPosition : transform.position;
		set {
			if (kind == "scaled") transform.localScale = value;
			else if (kind == "rotated" && local) transform.localEulerAngles = value;
			else if (kind == "rotated") transform.eulerAngles = value;
			else if (local) transform.localPosition = value;
			else transform.position = value;
		}
	}

	/// <summary>The point at that share of the walk, point to point.</summary>
	Vector3 At (float share)
	{
		float along = share * (points.Length - 1);
		int i = Math.Clamp ((int)Math.Floor (along), 0, points.Length - 2);
		return points[i] + (points[i + 1] - points[i]) * (along - i);
	}

	void Update ()
	{
		elapsed += Engine.step;
		float share = Math.Min (elapsed / time, 1);
		Value = At (Ease (back ? 1 - share : share));
		if (elapsed < time - 0.001f) return;
		if (loop == LoopType.none) {
			Value = points[points.Length - 1];
			Engine.Print (gameObject.name, kind + " to " + Value);
			Destroy (this);
		} else {
			elapsed = 0;
			back = loop == LoopType.pingPong && !back;
		}
	}

	float Ease (float t)
	{
		switch (ease) {
		case EaseType.easeOutBounce: return Bounce (t);
		case EaseType.easeInBounce: return 1 - Bounce (1 - t);
		case EaseType.easeInOutBounce: return t < 0.5f ? (1 - Bounce (1 - 2 * t)) / 2 : Bounce (2 * t - 1) / 2 + 0.5f;
		default: return t;
		}
	}

	static float Bounce (float t)
	{
		if (t < 1 / 2.75f) return 7.5625f * t * t;
		if (t < 2 / 2.75f) return 7.5625f * (t -= 1.5f / 2.75f) * t + 0.75f;
		if (t < 2.5f / 2.75f) return 7.5625f * (t -= 2.25f / 2.75f) * t + 0.9375f;
		return 7.5625f * (t -= 2.625f / 2.75f) * t + 0.984375f;
	}
}

/// <summary>A named path of nodes, for MoveTo's "path".</summary>
public class iTweenPath : MonoBehaviour
{
	public string pathName;
	public List<Vector3> nodes = new List<Vector3> ();

	public static Vector3[] GetPath (string requestedName) =>
		Engine.objects.SelectMany (g => g.components.OfType<iTweenPath> ()).First (p => p.pathName == requestedName).nodes.ToArray ();
}
