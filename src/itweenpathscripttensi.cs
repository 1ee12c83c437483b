using System;
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;

/// <summary>
/// Every 7 seconds this starts a 40-second tween on Path10–12, so a new tween replaces one still in
/// progress.
/// </summary>
[Serializable]
public class itweenpathscripttensi : MonoBehaviour
{
	public object rand;

	public virtual IEnumerator Start()
	{
		while (true)
		{
			// Values 0–2, one per path, since the max of Range(int,int) is exclusive.
			this.rand = UnityEngine.Random.Range(0, 3);
			if (RuntimeServices.EqualityOperator(this.rand, 0))
			{
				GameObject gameObject = ((Component)this).gameObject;
				Hashtable args = new Boo.Lang.Hash();
				((Hashtable)((Hashtable)args)).Add((object)"Path", (object)iTweenPath.GetPath("Path10"));
				((Hashtable)((Hashtable)args)).Add((object)"Time", (object)40);
				iTween.MoveTo(gameObject, (Hashtable)(Hashtable)args);
			}
			if (RuntimeServices.EqualityOperator(this.rand, 1))
			{
				GameObject gameObject2 = ((Component)this).gameObject;
				Hashtable args2 = new Boo.Lang.Hash();
				((Hashtable)((Hashtable)args2)).Add((object)"Path", (object)iTweenPath.GetPath("Path11"));
				((Hashtable)((Hashtable)args2)).Add((object)"Time", (object)40);
				iTween.MoveTo(gameObject2, (Hashtable)(Hashtable)args2);
			}
			if (RuntimeServices.EqualityOperator(this.rand, 2))
			{
				GameObject gameObject3 = ((Component)this).gameObject;
				Hashtable args3 = new Boo.Lang.Hash();
				((Hashtable)((Hashtable)args3)).Add((object)"Path", (object)iTweenPath.GetPath("Path12"));
				((Hashtable)((Hashtable)args3)).Add((object)"Time", (object)40);
				iTween.MoveTo(gameObject3, (Hashtable)(Hashtable)args3);
			}
			yield return new WaitForSeconds((float)7);
		}
	}

	public virtual void Update()
	{
	}

	/// <summary>
	/// Only runs if something calls it. Each call chains 5-second passes through oncomplete, and
	/// these are much faster than the 40-second ones started from Start.
	/// </summary>
	public virtual void finish()
	{
		this.rand = UnityEngine.Random.Range(0, 3);
		if (RuntimeServices.EqualityOperator(this.rand, 0))
		{
			GameObject gameObject = ((Component)this).gameObject;
			Hashtable args = new Boo.Lang.Hash();
			((Hashtable)((Hashtable)args)).Add((object)"Path", (object)iTweenPath.GetPath("Path10"));
			((Hashtable)((Hashtable)args)).Add((object)"oncomplete", (object)"finish");
			((Hashtable)((Hashtable)args)).Add((object)"Time", (object)5);
			iTween.MoveTo(gameObject, (Hashtable)(Hashtable)args);
		}
		if (RuntimeServices.EqualityOperator(this.rand, 1))
		{
			GameObject gameObject2 = ((Component)this).gameObject;
			Hashtable args2 = new Boo.Lang.Hash();
			((Hashtable)((Hashtable)args2)).Add((object)"Path", (object)iTweenPath.GetPath("Path11"));
			((Hashtable)((Hashtable)args2)).Add((object)"oncomplete", (object)"finish");
			((Hashtable)((Hashtable)args2)).Add((object)"Time", (object)5);
			iTween.MoveTo(gameObject2, (Hashtable)(Hashtable)args2);
		}
		if (RuntimeServices.EqualityOperator(this.rand, 2))
		{
			GameObject gameObject3 = ((Component)this).gameObject;
			Hashtable args3 = new Boo.Lang.Hash();
			((Hashtable)((Hashtable)args3)).Add((object)"Path", (object)iTweenPath.GetPath("Path12"));
			((Hashtable)((Hashtable)args3)).Add((object)"oncomplete", (object)"finish");
			((Hashtable)((Hashtable)args3)).Add((object)"Time", (object)5);
			iTween.MoveTo(gameObject3, (Hashtable)(Hashtable)args3);
		}
	}
}
