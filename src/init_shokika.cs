/*
 * Zeroes the shared counters in global (power, stage, result flags, timeout, score) when the
 * object starts.
 */
using System;
using UnityEngine;

[Serializable]
public class init_shokika : MonoBehaviour
{
	public void Start()
	{
		global.nowpower = 0;
		global.stage = 0;
		global.gameover = 0;
		global.clear = 0;
		global.timeout = 0;
		global.score = 0;
	}

	public void Update()
	{
	}
}
