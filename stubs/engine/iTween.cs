// Replacement of iTween and its iTweenPath component, written from the game's callers: each tween is a
// component on its object that runs on scaled time after its delay, ends exactly at its target and
// then sends its oncomplete message to the object.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
	enum Kind { Move, Add, Shake, Rotate, Fade }

	Kind kind;
	bool set;
	bool begun;
	float time;
	float delay;
	float elapsed;
	float done;
	string oncomplete;
	Vector3[] path;
	Vector3 amount;
	Vector3 offset;
	float angle;
	float from;
	float to;
	bool fadeFrom;
	Quaternion startRotation;

	public static void MoveTo(GameObject target, Vector3 position, float time)
	{
		Tween(target, Kind.Move, time, 0, null, t => t.path = new Vector3[] { position });
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		object position = Arg(args, "position");
		Vector3[] path = position != null ? new Vector3[] { (Vector3) position } : (Vector3[]) Arg(args, "path");
		Tween(target, Kind.Move, Number(args, "time"), Number(args, "delay"), (string) Arg(args, "oncomplete"), t => t.path = path ?? new Vector3[0]);
	}

	// The amount is in the object's own space.
	public static void MoveAdd(GameObject target, Vector3 amount, float time)
	{
		Tween(target, Kind.Add, time, 0, null, t => t.amount = amount);
	}

	public static void ShakePosition(GameObject target, Vector3 amount, float time)
	{
		Tween(target, Kind.Shake, time, 0, null, t => t.amount = amount);
	}

	// To the absolute y angle.
	public static void RotateTo(GameObject target, Hashtable args)
	{
		Tween(target, Kind.Rotate, Number(args, "time"), Number(args, "delay"), (string) Arg(args, "oncomplete"), t => t.angle = Number(args, "y"));
	}

	public static void FadeTo(GameObject target, float alpha, float time)
	{
		Tween(target, Kind.Fade, time, 0, null, t => t.to = alpha);
	}

	// Starts at the given alpha and returns to the current one.
	public static void FadeFrom(GameObject target, float alpha, float time)
	{
		Tween(target, Kind.Fade, time, 0, null, t => { t.fadeFrom = true; t.from = alpha; t.to = Alpha(target); });
	}

	public static void FadeFrom(GameObject target, Hashtable args)
	{
		Tween(target, Kind.Fade, Number(args, "time"), Number(args, "delay"), (string) Arg(args, "oncomplete"),
			t => { t.fadeFrom = true; t.from = Number(args, "alpha"); t.to = Alpha(target); });
	}

	static void Tween(GameObject target, Kind kind, float time, float delay, string oncomplete, Action<iTween> setup)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.time = time;
		tween.delay = delay;
		tween.oncomplete = oncomplete;
		tween.set = true;
		setup(tween);
		if (delay <= 0)
			tween.Begin();
	}

	// Keys are read without regard to case.
	static object Arg(Hashtable args, string key)
	{
		foreach (DictionaryEntry entry in args)
			if (String.Equals((string) entry.Key, key, StringComparison.OrdinalIgnoreCase))
				return entry.Value;
		return null;
	}

	static float Number(Hashtable args, string key)
	{
		// A missing key reads as 0, so a tween without a time ends on its first frame, unlike
		// iTween, whose default time is one second.
		return Convert.ToSingle(Arg(args, key) ?? 0);
	}

	void Begin()
	{
		begun = true;
		if (kind == Kind.Move)
		{
			List<Vector3> points = new List<Vector3>(path);
			points.Insert(0, transform.position);
			path = points.ToArray();
		}
		if (kind == Kind.Add)
			amount = transform.rotation * amount;
		if (kind == Kind.Rotate)
			startRotation = transform.rotation;
		if (kind == Kind.Fade && !fadeFrom)
			from = Alpha(gameObject);
		if (kind == Kind.Fade)
			SetAlpha(gameObject, from);
	}

	public void Update()
	{
		// A copy made by Instantiate has nothing to run.
		if (!set)
		{
			Destroy(this);
			return;
		}
		if (!begun)
		{
			delay -= Time.deltaTime;
			if (delay > 0)
				return;
			Begin();
		}
		elapsed += Time.deltaTime;
		// Progress is linear in time in this stub, unlike iTween, whose default ease starts fast
		// and slows down (easeOutExpo).
		float t = time <= 0 ? 1 : Math.Min(1, elapsed / time);
		Apply(t);
		if (t < 1)
			return;
		set = false;
		Destroy(this);
		if (oncomplete != null)
			gameObject.SendMessage(oncomplete);
	}

	void Apply(float t)
	{
		if (kind == Kind.Move)
			transform.position = Along(t);
		if (kind == Kind.Add)
			transform.position = transform.position + amount * (t - done);
		if (kind == Kind.Shake)
		{
			Vector3 next = t < 1 ? new Vector3(UnityEngine.Random.Range(-amount.x, amount.x), UnityEngine.Random.Range(-amount.y, amount.y), UnityEngine.Random.Range(-amount.z, amount.z)) : Vector3.zero;
			transform.position = transform.position + next - offset;
			offset = next;
		}
		if (kind == Kind.Rotate)
		{
			Vector3 e = startRotation.eulerAngles;
			Quaternion end = Quaternion.Euler(e.x, angle, e.z);
			transform.rotation = t < 1 ? Quaternion.Slerp(startRotation, end, t) : end;
		}
		if (kind == Kind.Fade)
			SetAlpha(gameObject, from + (to - from) * t);
		done = t;
	}

	// The point at that share of the path's length, through its nodes in order.
	Vector3 Along(float t)
	{
		float total = 0;
		for (int i = 1; i < path.Length; i++)
			total += Vector3.Distance(path[i - 1], path[i]);
		float left = total * t;
		for (int i = 1; i < path.Length; i++)
		{
			float length = Vector3.Distance(path[i - 1], path[i]);
			if (left <= length && length > 0 && t < 1)
				return Vector3.Lerp(path[i - 1], path[i], left / length);
			left -= length;
		}
		return path[path.Length - 1];
	}

	static float Alpha(GameObject go)
	{
		if (go.guiText)
			return go.guiText.color.a;
		if (go.guiTexture)
			return go.guiTexture.color.a;
		return go.renderer ? go.renderer.material.color.a : 1;
	}

	static void SetAlpha(GameObject go, float alpha)
	{
		if (go.guiText)
			go.guiText.color = new Color(go.guiText.color.r, go.guiText.color.g, go.guiText.color.b, alpha);
		if (go.guiTexture)
			go.guiTexture.color = new Color(go.guiTexture.color.r, go.guiTexture.color.g, go.guiTexture.color.b, alpha);
		if (go.renderer)
			go.renderer.material.color = new Color(go.renderer.material.color.r, go.renderer.material.color.g, go.renderer.material.color.b, alpha);
	}
}

// A path that its object, while in the scene, makes known by name.
public class iTweenPath : MonoBehaviour
{
	public string pathName = "";
	public List<Vector3> nodes = new List<Vector3>();

	public static Vector3[] GetPath(string requestedName)
	{
		foreach (GameObject go in Engine.Objects)
		{
			iTweenPath p = go.GetComponent<iTweenPath>();
			if (p != null && p.pathName == requestedName)
				return p.nodes.ToArray();
		}
		return null;
	}
}
