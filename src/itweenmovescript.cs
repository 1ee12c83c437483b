using System;
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;

/// <summary>
/// Follows Path1 once. On completion, loop 0 destroys the object, and loop 1 picks a random path
/// again.
/// </summary>
[Serializable]
public class itweenmovescript : MonoBehaviour
{
	public int loop;
	public int time;

	public itweenmovescript()
	{
		this.time = 15;
	}

	public void Start()
	{
		GameObject gameObject = ((Component)this).gameObject;
		Hashtable args = new Boo.Lang.Hash();
		((Hashtable)((Hashtable)args)).Add((object)"Path", (object)iTweenPath.GetPath("Path1"));
		((Hashtable)((Hashtable)args)).Add((object)"oncomplete", (object)"finish");
		((Hashtable)((Hashtable)args)).Add((object)"Time", (object)this.time);
		iTween.MoveTo(gameObject, (Hashtable)(Hashtable)args);
	}

	public void Update()
	{
	}

	public virtual void finish()
	{
		// Any other loop value stops the object at the end of the path without destroying it.
		if (this.loop == 0)
		{
			UnityEngine.Object.Destroy(((Component)this).gameObject);
		}
		if (this.loop != 1)
		{
			return;
		}
		// The max is exclusive, so this gives 0–3, one per path, and each new tween calls finish
		// again.
		int num = UnityEngine.Random.Range(0, 4);
		if (num == 0)
		{
			GameObject gameObject = ((Component)this).gameObject;
			Hashtable args = new Boo.Lang.Hash();
			((Hashtable)((Hashtable)args)).Add((object)"Path", (object)iTweenPath.GetPath("Path1"));
			((Hashtable)((Hashtable)args)).Add((object)"oncomplete", (object)"finish");
			((Hashtable)((Hashtable)args)).Add((object)"Time", (object)15);
			iTween.MoveTo(gameObject, (Hashtable)(Hashtable)args);
		}
		if (num == 1)
		{
			GameObject gameObject2 = ((Component)this).gameObject;
			Hashtable args2 = new Boo.Lang.Hash();
			((Hashtable)((Hashtable)args2)).Add((object)"Path", (object)iTweenPath.GetPath("Path2"));
			((Hashtable)((Hashtable)args2)).Add((object)"oncomplete", (object)"finish");
			((Hashtable)((Hashtable)args2)).Add((object)"Time", (object)15);
			iTween.MoveTo(gameObject2, (Hashtable)(Hashtable)args2);
		}
		if (num == 2)
		{
			GameObject gameObject3 = ((Component)this).gameObject;
			Hashtable args3 = new Boo.Lang.Hash();
			((Hashtable)((Hashtable)args3)).Add((object)"Path", (object)iTweenPath.GetPath("Path3"));
			((Hashtable)((Hashtable)args3)).Add((object)"oncomplete", (object)"finish");
			((Hashtable)((Hashtable)args3)).Add((object)"Time", (object)15);
			iTween.MoveTo(gameObject3, (Hashtable)(Hashtable)args3);
		}
		if (num == 3)
		{
			GameObject gameObject4 = ((Component)this).gameObject;
			Hashtable args4 = new Boo.Lang.Hash();
			((Hashtable)((Hashtable)args4)).Add((object)"Path", (object)iTweenPath.GetPath("Path4"));
			((Hashtable)((Hashtable)args4)).Add((object)"oncomplete", (object)"finish");
			((Hashtable)((Hashtable)args4)).Add((object)"Time", (object)15);
			iTween.MoveTo(gameObject4, (Hashtable)(Hashtable)args4);
		}
	}
}
