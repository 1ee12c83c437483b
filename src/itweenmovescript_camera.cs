/*
 * Starts one eight-second iTween move of its object along path Path1 and names finish as the
 * completion callback.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class itweenmovescript_camera : MonoBehaviour
{
	public void Start()
	{
		Hashtable args = new Boo.Lang.Hash();
		args.Add("Path", iTweenPath.GetPath("Path1"));
		args.Add("oncomplete", "finish");
		args.Add("Time", 8);
		iTween.MoveTo(gameObject, args);
	}

	public void Update()
	{
	}
}
