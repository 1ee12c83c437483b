/*
 * Moves its object along one of three iTween paths, Path10 to Path12, chosen at random. The Start
 * coroutine loops forever. Every seven seconds it starts a 40-second tween that has no completion
 * callback. finish is a chained variant: each call starts a five-second tween that names finish as
 * its completion callback, so once it is called it picks a new path every time one ends.
 */
using System;
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class itweenpathscripttensi : MonoBehaviour
{
	public object rand;

	public virtual IEnumerator Start()
	{
		while (true)
		{
			// Range(0, 3) returns 0, 1 or 2, one value per branch below.
			this.rand = UnityEngine.Random.Range(0, 3);
			if (RuntimeServices.EqualityOperator(this.rand, 0))
			{
				Hashtable args = new Boo.Lang.Hash();
				args.Add("Path", iTweenPath.GetPath("Path10"));
				args.Add("Time", 40);
				iTween.MoveTo(gameObject, args);
			}
			if (RuntimeServices.EqualityOperator(this.rand, 1))
			{
				Hashtable args = new Boo.Lang.Hash();
				args.Add("Path", iTweenPath.GetPath("Path11"));
				args.Add("Time", 40);
				iTween.MoveTo(gameObject, args);
			}
			if (RuntimeServices.EqualityOperator(this.rand, 2))
			{
				Hashtable args = new Boo.Lang.Hash();
				args.Add("Path", iTweenPath.GetPath("Path12"));
				args.Add("Time", 40);
				iTween.MoveTo(gameObject, args);
			}
			yield return new WaitForSeconds(7);
		}
	}

	public virtual void Update()
	{
	}

	public virtual void finish()
	{
		// Writes the same field as the Start loop, so whichever ran last decides the value held
		// there.
		this.rand = UnityEngine.Random.Range(0, 3);
		if (RuntimeServices.EqualityOperator(this.rand, 0))
		{
			Hashtable args = new Boo.Lang.Hash();
			args.Add("Path", iTweenPath.GetPath("Path10"));
			// Registering finish again keeps the chain going; without it, movement would stop
			// after this path.
			args.Add("oncomplete", "finish");
			args.Add("Time", 5);
			iTween.MoveTo(gameObject, args);
		}
		if (RuntimeServices.EqualityOperator(this.rand, 1))
		{
			Hashtable args = new Boo.Lang.Hash();
			args.Add("Path", iTweenPath.GetPath("Path11"));
			args.Add("oncomplete", "finish");
			args.Add("Time", 5);
			iTween.MoveTo(gameObject, args);
		}
		if (RuntimeServices.EqualityOperator(this.rand, 2))
		{
			Hashtable args = new Boo.Lang.Hash();
			args.Add("Path", iTweenPath.GetPath("Path12"));
			args.Add("oncomplete", "finish");
			args.Add("Time", 5);
			iTween.MoveTo(gameObject, args);
		}
	}
}
