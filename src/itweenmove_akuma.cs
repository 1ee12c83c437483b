/*
 * Moves its object along one of four iTween paths, Path1 to Path4, chosen at random. The Start
 * coroutine loops for as long as the object lives. Each pass starts a 15-second MoveTo and then
 * waits five seconds, so a new tween begins well before the previous one would end.
 */
using System;
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class itweenmove_akuma : MonoBehaviour
{
	public object rand;

	public virtual IEnumerator Start()
	{
		while (true)
		{
			// Range with int bounds excludes the maximum, so this gives 0 to 3, one value per
			// branch below.
			this.rand = UnityEngine.Random.Range(0, 4);
			if (RuntimeServices.EqualityOperator(this.rand, 0))
			{
				Hashtable args = new Boo.Lang.Hash();
				args.Add("Path", iTweenPath.GetPath("Path1"));
				args.Add("Time", 15);
				iTween.MoveTo(gameObject, args);
			}
			if (RuntimeServices.EqualityOperator(this.rand, 1))
			{
				Hashtable args = new Boo.Lang.Hash();
				args.Add("Path", iTweenPath.GetPath("Path2"));
				args.Add("Time", 15);
				iTween.MoveTo(gameObject, args);
			}
			if (RuntimeServices.EqualityOperator(this.rand, 2))
			{
				Hashtable args = new Boo.Lang.Hash();
				args.Add("Path", iTweenPath.GetPath("Path3"));
				args.Add("Time", 15);
				iTween.MoveTo(gameObject, args);
			}
			if (RuntimeServices.EqualityOperator(this.rand, 3))
			{
				Hashtable args = new Boo.Lang.Hash();
				args.Add("Path", iTweenPath.GetPath("Path4"));
				args.Add("Time", 15);
				iTween.MoveTo(gameObject, args);
			}
			yield return new WaitForSeconds(5);
		}
	}
}
