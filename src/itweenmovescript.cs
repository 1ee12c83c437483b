/*
 * Sends its object along iTween path Path1 on start. When the tween completes, iTween calls
 * finish, which, depending on loop, either destroys the object, picks a new random path and
 * repeats, or stops.
 */
using System;
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class itweenmovescript : MonoBehaviour
{
	/// <summary>
	/// A value of 0 destroys the object after the first path, and 1 keeps choosing random paths.
	/// Any other value leaves the object where the path ended.
	/// </summary>
	public int loop;
	/// <summary>
	/// Duration in seconds of the first tween only; the tweens started in finish use a fixed 15.
	/// </summary>
	public int time;

	public itweenmovescript()
	{
		this.time = 15;
	}

	public void Start()
	{
		Hashtable args = new Boo.Lang.Hash();
		args.Add("Path", iTweenPath.GetPath("Path1"));
		// iTween calls the method named here on this object when the path ends, which is what
		// chains into finish.
		args.Add("oncomplete", "finish");
		args.Add("Time", this.time);
		iTween.MoveTo(gameObject, args);
	}

	public void Update()
	{
	}

	public virtual void finish()
	{
		if (this.loop == 0)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
		if (this.loop != 1)
		{
			return;
		}
		// Gives 0 to 3. Each branch registers finish again as the completion callback, so while
		// loop is 1 the movement repeats indefinitely.
		int rand = UnityEngine.Random.Range(0, 4);
		if (rand == 0)
		{
			Hashtable args = new Boo.Lang.Hash();
			args.Add("Path", iTweenPath.GetPath("Path1"));
			args.Add("oncomplete", "finish");
			args.Add("Time", 15);
			iTween.MoveTo(gameObject, args);
		}
		if (rand == 1)
		{
			Hashtable args = new Boo.Lang.Hash();
			args.Add("Path", iTweenPath.GetPath("Path2"));
			args.Add("oncomplete", "finish");
			args.Add("Time", 15);
			iTween.MoveTo(gameObject, args);
		}
		if (rand == 2)
		{
			Hashtable args = new Boo.Lang.Hash();
			args.Add("Path", iTweenPath.GetPath("Path3"));
			args.Add("oncomplete", "finish");
			args.Add("Time", 15);
			iTween.MoveTo(gameObject, args);
		}
		if (rand == 3)
		{
			Hashtable args = new Boo.Lang.Hash();
			args.Add("Path", iTweenPath.GetPath("Path4"));
			args.Add("oncomplete", "finish");
			args.Add("Time", 15);
			iTween.MoveTo(gameObject, args);
		}
	}
}
