/*
 * Once global.talking drops to 0, enables the HP bar GUI and the textmahoujin text a single time;
 * flg stops this from repeating.
 */
using System;
using UnityEngine;

[Serializable]
public class menu_showhide : MonoBehaviour
{
	public int flg;

	public void Start()
	{
	}

	public void Update()
	{
		if (flg == 0 && global.talking == 0)
		{
			((hpbargui)GameObject.Find("main").GetComponent(typeof(hpbargui))).enabled = true;
			GameObject.Find("textmahoujin").guiText.enabled = true;
			flg = 1;
		}
	}
}
