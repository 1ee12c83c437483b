using System;
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;

/// <summary>
/// Every 5 seconds this starts a new 15-second tween on one of Path1–Path4. A new tween starts
/// before the previous one has finished.
/// </summary>
[Serializable]
public class itweenmove_akuma : MonoBehaviour
{
	public object rand;

	public virtual IEnumerator Start()
	{
		while (true)
		{
			// Range(int,int) excludes the max, so the values are 0–3, one per path.
			this.rand = UnityEngine.Random.Range(0, 4);
			if (RuntimeServices.EqualityOperator(this.rand, 0))
			{
				GameObject gameObject = ((Component)this).gameObject;
				Hashtable args = new Boo.Lang.Hash();
				((Hashtable)((Hashtable)args)).Add((object)"Path", (object)iTweenPath.GetPath("Path1"));
				((Hashtable)((Hashtable)args)).Add((object)"Time", (object)15);
				iTween.MoveTo(gameObject, (Hashtable)(Hashtable)args);
			}
			if (RuntimeServices.EqualityOperator(this.rand, 1))
			{
				GameObject gameObject2 = ((Component)this).gameObject;
				Hashtable args2 = new Boo.Lang.Hash();
				((Hashtable)((Hashtable)args2)).Add((object)"Path", (object)iTweenPath.GetPath("Path2"));
				((Hashtable)((Hashtable)args2)).Add((object)"Time", (object)15);
				iTween.MoveTo(gameObject2, (Hashtable)(Hashtable)args2);
			}
			if (RuntimeServices.EqualityOperator(this.rand, 2))
			{
				GameObject gameObject3 = ((Component)this).gameObject;
				Hashtable args3 = new Boo.Lang.Hash();
				((Hashtable)((Hashtable)args3)).Add((object)"Path", (object)iTweenPath.GetPath("Path3"));
				((Hashtable)((Hashtable)args3)).Add((object)"Time", (object)15);
				iTween.MoveTo(gameObject3, (Hashtable)(Hashtable)args3);
			}
			if (RuntimeServices.EqualityOperator(this.rand, 3))
			{
				GameObject gameObject4 = ((Component)this).gameObject;
				Hashtable args4 = new Boo.Lang.Hash();
				((Hashtable)((Hashtable)args4)).Add((object)"Path", (object)iTweenPath.GetPath("Path4"));
				((Hashtable)((Hashtable)args4)).Add((object)"Time", (object)15);
				iTween.MoveTo(gameObject4, (Hashtable)(Hashtable)args4);
			}
			// Any interval shorter than the 15 s tween time causes the overlap described above.
			yield return new WaitForSeconds((float)5);
		}
	}
}
