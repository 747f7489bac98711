// Tween library replacement, written from the scripts' own calls: each call adds a tween component
// to the object that eases a value, position, scale or rotation over time on Time.deltaTime, and
// that removes itself when done (a ping-pong tween runs there and back for ever).
using System;
using System.Collections;
using System.Globalization;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { easeInOutQuad, easeInOutExpo, easeInOutBack, easeOutBounce }
	public enum LoopType { none, pingPong }
	enum Kind { Value, Move, Scale, MoveBy, RotateBy }

	Kind kind;
	Vector3 from, to;
	bool fromGiven, launched;
	Quaternion startRotation;
	float time, delay, elapsed;
	EaseType? ease;
	LoopType loop;
	string onupdate;

	/// <summary>The pairs as a table: name, value, name, value...</summary>
	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	static object Get(Hashtable args, string key)
	{
		foreach (DictionaryEntry e in args)
			if (string.Equals(e.Key as string, key, StringComparison.OrdinalIgnoreCase)) return e.Value;
		return null;
	}

	static float Number(Hashtable args, string key, float fallback)
	{
		object v = Get(args, key);
		return v == null ? fallback : Convert.ToSingle(v, CultureInfo.InvariantCulture);
	}

	static T Choice<T>(object v, T fallback) where T : struct
	{
		if (v == null) return fallback;
		return v is T ? (T)v : (T)Enum.Parse(typeof(T), v.ToString(), true);
	}

	static Vector3 Xyz(Hashtable args, Vector3 fallback)
	{
		return new Vector3(Number(args, "x", fallback.x), Number(args, "y", fallback.y), Number(args, "z", fallback.z));
	}

	static iTween Launch(GameObject target, Hashtable args, Kind kind)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.time = Number(args, "time", 1);
		tween.delay = Number(args, "delay", 0);
		object easeArg = Get(args, "easetype");
		// With no easetype given the tween runs linearly, because Ease falls through to t, unlike
		// iTween, whose default ease is easeOutExpo.
		tween.ease = easeArg == null ? (EaseType?)null : Choice(easeArg, EaseType.easeInOutQuad);
		tween.loop = Choice(Get(args, "looptype"), LoopType.none);
		return tween;
	}

	public static void ValueTo(GameObject target, Hashtable args)
	{
		iTween tween = Launch(target, args, Kind.Value);
		tween.from = new Vector3(Number(args, "from", 0), 0, 0);
		tween.to = new Vector3(Number(args, "to", 0), 0, 0);
		tween.fromGiven = true;
		tween.onupdate = Get(args, "onupdate") as string;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Launch(target, args, Kind.Move).to = Xyz(args, target.transform.position);
	}

	/// <summary>Puts the object at x, y, z at once and moves it back to where it stood.</summary>
	public static void MoveFrom(GameObject target, Hashtable args)
	{
		iTween tween = Launch(target, args, Kind.Move);
		tween.to = target.transform.position;
		tween.from = Xyz(args, tween.to);
		tween.fromGiven = true;
		target.transform.position = tween.from;
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Launch(target, args, Kind.Scale).to = Xyz(args, target.transform.localScale);
	}

	public static void MoveBy(GameObject target, Hashtable args)
	{
		Launch(target, args, Kind.MoveBy).to = Xyz(args, Vector3.zero);
	}

	/// <summary>Turns by x, y, z whole turns.</summary>
	public static void RotateBy(GameObject target, Hashtable args)
	{
		Launch(target, args, Kind.RotateBy).to = Xyz(args, Vector3.zero) * 360;
	}

	void Begin()
	{
		launched = true;
		switch (kind)
		{
		case Kind.Move:
			if (!fromGiven) from = transform.position;
			break;
		case Kind.Scale:
			from = transform.localScale;
			break;
		case Kind.MoveBy:
			from = transform.position;
			to = from + to;
			break;
		case Kind.RotateBy:
			startRotation = transform.rotation;
			from = Vector3.zero;
			break;
		}
	}

	void Update()
	{
		if (delay > 0)
		{
			delay -= Time.deltaTime;
			return;
		}
		if (!launched) Begin();
		elapsed += Time.deltaTime;
		float p = time > 0 ? Math.Min(elapsed / time, 1) : 1;
		Apply(p < 1 ? Vector3.Lerp(from, to, Ease(p)) : to);
		if (p < 1) return;
		if (loop == LoopType.pingPong)
		{
			Vector3 back = from;
			from = to;
			to = back;
			elapsed = 0;
		}
		else Destroy(this);
	}

	void Apply(Vector3 v)
	{
		switch (kind)
		{
		case Kind.Value:
			gameObject.SendMessage(onupdate, v.x);
			break;
		case Kind.Move:
		case Kind.MoveBy:
			transform.position = v;
			break;
		case Kind.Scale:
			transform.localScale = v;
			break;
		case Kind.RotateBy:
			transform.rotation = startRotation * Quaternion.Euler(v.x, v.y, v.z);
			break;
		}
	}

	float Ease(float t)
	{
		switch (ease)
		{
		case EaseType.easeInOutQuad:
			return t < 0.5f ? 2 * t * t : 1 - (2 - 2 * t) * (2 - 2 * t) / 2;
		case EaseType.easeInOutExpo:
			return t < 0.5f ? (float)Math.Pow(2, 20 * t - 10) / 2 : (2 - (float)Math.Pow(2, 10 - 20 * t)) / 2;
		case EaseType.easeInOutBack:
			const float s = 1.70158f * 1.525f;
			float u = 2 * t;
			return u < 1 ? u * u * ((s + 1) * u - s) / 2 : ((u - 2) * (u - 2) * ((s + 1) * (u - 2) + s) + 2) / 2;
		case EaseType.easeOutBounce:
			if (t < 1 / 2.75f) return 7.5625f * t * t;
			if (t < 2 / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
			if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
			t -= 2.625f / 2.75f;
			return 7.5625f * t * t + 0.984375f;
		}
		return t;
	}
}
