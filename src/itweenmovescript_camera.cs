using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class itweenmovescript_camera : MonoBehaviour
{
	/// <summary>
	/// Moves this object along Path1 over 8 seconds. The oncomplete target is "finish", which this
	/// class does not define.
	/// </summary>
	public void Start()
	{
		GameObject gameObject = ((Component)this).gameObject;
		Hashtable args = new Boo.Lang.Hash();
		((Hashtable)((Hashtable)args)).Add((object)"Path", (object)iTweenPath.GetPath("Path1"));
		((Hashtable)((Hashtable)args)).Add((object)"oncomplete", (object)"finish");
		((Hashtable)((Hashtable)args)).Add((object)"Time", (object)8);
		iTween.MoveTo(gameObject, (Hashtable)(Hashtable)args);
	}

	public void Update()
	{
	}
}
