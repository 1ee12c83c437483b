/*
 * Holds game-wide state in static fields that other scripts read and write, and each frame copies
 * the inspector's nowstage into static stage.
 */
using System;
using UnityEngine;


[Serializable]
public class @global : MonoBehaviour
{
[NonSerialized]
public static int stage;
/// <summary>
/// Initialized from stage when the component is created.
/// </summary>
public int nowstage = stage;
[NonSerialized]
public static int clear;
[NonSerialized]
public static int talking;
[NonSerialized]
public static int score;
[NonSerialized]
public static int nowpower;
[NonSerialized]
public static GameObject playerposition;
[NonSerialized]
public static int gameover;
[NonSerialized]
public static int timeout;
	
	
	
	//start

 public virtual void Start ()
 {
	
 }
 //update

 public virtual void Update ()
 {

	stage = nowstage;
	

 }
	

		static @global()
	{
		
	}
	
		public virtual void Main()
	{
}
	}
