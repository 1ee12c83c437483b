/*
 * Runs the change from stage 1 to stage 2. At Start it moves the object named usuba to the saved
 * player position. Once global.timeout is 1 during stage 1, it runs clear_stage1 a single time.
 * That coroutine zeroes the counters of the five generators enemypoint1 to enemypoint5, shows the
 * clear message for 3 seconds and destroys objects tagged enemy. It then sets global.stage to 2
 * and loads the stage 2 spawn settings into those generators. Every generator is looked up by name
 * on each access, so all five objects must exist in the scene.
 */
using System;
using Boo.Lang;
using UnityEngine;
using System.Collections;

[Serializable]
public class stage2 : MonoBehaviour
{
	/// <summary>
	/// Becomes 1 once clear_stage1 has started and is never reset here.
	/// </summary>
	public int flg;

	public stage2()
	{
	}

	public virtual void Start()
	{
		// Without a saved player position, usuba keeps its placement from the scene.
		if (global.playerposition != null)
		{
			GameObject.Find("usuba").transform.position = global.playerposition.transform.position;
		}
	}

	public virtual void Update()
	{
		// global.stage stays 1 through the 3-second wait inside clear_stage1, so without flg this
		// condition would start a new coroutine on every frame of that wait.
		if (global.timeout == 1 && global.stage == 1 && flg == 0)
		{
			StartCoroutine_Auto(clear_stage1());
			flg = 1;
		}
	}

	public virtual void enemy_zero()
	{
		((enemy_generater)GameObject.Find("enemypoint1").GetComponent(typeof(enemy_generater))).nownum = 0;
		((enemy_generater)GameObject.Find("enemypoint2").GetComponent(typeof(enemy_generater))).nownum = 0;
		((enemy_generater)GameObject.Find("enemypoint3").GetComponent(typeof(enemy_generater))).nownum = 0;
		((enemy_generater)GameObject.Find("enemypoint4").GetComponent(typeof(enemy_generater))).nownum = 0;
		((enemy_generater)GameObject.Find("enemypoint5").GetComponent(typeof(enemy_generater))).nownum = 0;
	}

	/// <summary>
	/// Returns 1 only when all five generators report nownum 0, else 0; the &amp;&amp; chain stops
	/// at the first nonzero count.
	/// </summary>
	public virtual int enemy_zerochk()
	{
		if (((enemy_generater)GameObject.Find("enemypoint1").GetComponent(typeof(enemy_generater))).nownum == 0 && ((enemy_generater)GameObject.Find("enemypoint2").GetComponent(typeof(enemy_generater))).nownum == 0 && ((enemy_generater)GameObject.Find("enemypoint3").GetComponent(typeof(enemy_generater))).nownum == 0 && ((enemy_generater)GameObject.Find("enemypoint4").GetComponent(typeof(enemy_generater))).nownum == 0 && ((enemy_generater)GameObject.Find("enemypoint5").GetComponent(typeof(enemy_generater))).nownum == 0)
		{
			return 1;
		}
		return 0;
	}

	public virtual IEnumerator clear_stage1()
	{
		print("くりあああああ");
		// Counters are zeroed before the enemies are destroyed; Destroy takes effect at frame end,
		// so the names printed in the loop below are still readable.
		enemy_zero();
		GameObject.Find("Message_clear").guiText.enabled = true;
		// Only objects tagged enemy are removed here; objects tagged enemyboss are left in place.
		GameObject[] objs = GameObject.FindGameObjectsWithTag("enemy");
		int i = 0;
		GameObject[] list = objs;
		int len = list.Length;
		while (i < len)
		{
			UnityEngine.Object.Destroy(list[i]);
			print(list[i].name);
			i++;
		}
		yield return new WaitForSeconds(3f);
		GameObject.Find("Message_clear").guiText.enabled = false;
		// The stage number and the stage 2 settings change only after the wait, so the generators
		// keep their earlier settings for those 3 seconds.
		global.stage = 2;
		setting_enemy_stage2();
	}

	/// <summary>
	/// All five generators get number 1, loop 0, posiy 0 and delay 0. Each gets hassei_speed 5 and
	/// maxnum 30, except enemypoint2, which gets 10 and 10.
	/// </summary>
	public virtual void setting_enemy_stage2()
	{
		((enemy_generater)GameObject.Find("enemypoint1").GetComponent(typeof(enemy_generater))).number = 1;
		((enemy_generater)GameObject.Find("enemypoint1").GetComponent(typeof(enemy_generater))).hassei_speed = 5;
		((enemy_generater)GameObject.Find("enemypoint1").GetComponent(typeof(enemy_generater))).maxnum = 30;
		((enemy_generater)GameObject.Find("enemypoint1").GetComponent(typeof(enemy_generater))).loop = 0;
		((enemy_generater)GameObject.Find("enemypoint1").GetComponent(typeof(enemy_generater))).posiy = 0;
		((enemy_generater)GameObject.Find("enemypoint1").GetComponent(typeof(enemy_generater))).delay = 0;
		((enemy_generater)GameObject.Find("enemypoint2").GetComponent(typeof(enemy_generater))).number = 1;
		((enemy_generater)GameObject.Find("enemypoint2").GetComponent(typeof(enemy_generater))).hassei_speed = 10;
		((enemy_generater)GameObject.Find("enemypoint2").GetComponent(typeof(enemy_generater))).maxnum = 10;
		((enemy_generater)GameObject.Find("enemypoint2").GetComponent(typeof(enemy_generater))).loop = 0;
		((enemy_generater)GameObject.Find("enemypoint2").GetComponent(typeof(enemy_generater))).posiy = 0;
		((enemy_generater)GameObject.Find("enemypoint2").GetComponent(typeof(enemy_generater))).delay = 0;
		((enemy_generater)GameObject.Find("enemypoint3").GetComponent(typeof(enemy_generater))).number = 1;
		((enemy_generater)GameObject.Find("enemypoint3").GetComponent(typeof(enemy_generater))).hassei_speed = 5;
		((enemy_generater)GameObject.Find("enemypoint3").GetComponent(typeof(enemy_generater))).maxnum = 30;
		((enemy_generater)GameObject.Find("enemypoint3").GetComponent(typeof(enemy_generater))).loop = 0;
		((enemy_generater)GameObject.Find("enemypoint3").GetComponent(typeof(enemy_generater))).posiy = 0;
		((enemy_generater)GameObject.Find("enemypoint3").GetComponent(typeof(enemy_generater))).delay = 0;
		((enemy_generater)GameObject.Find("enemypoint4").GetComponent(typeof(enemy_generater))).number = 1;
		((enemy_generater)GameObject.Find("enemypoint4").GetComponent(typeof(enemy_generater))).hassei_speed = 5;
		((enemy_generater)GameObject.Find("enemypoint4").GetComponent(typeof(enemy_generater))).maxnum = 30;
		((enemy_generater)GameObject.Find("enemypoint4").GetComponent(typeof(enemy_generater))).loop = 0;
		((enemy_generater)GameObject.Find("enemypoint4").GetComponent(typeof(enemy_generater))).posiy = 0;
		((enemy_generater)GameObject.Find("enemypoint4").GetComponent(typeof(enemy_generater))).delay = 0;
		((enemy_generater)GameObject.Find("enemypoint5").GetComponent(typeof(enemy_generater))).number = 1;
		((enemy_generater)GameObject.Find("enemypoint5").GetComponent(typeof(enemy_generater))).hassei_speed = 5;
		((enemy_generater)GameObject.Find("enemypoint5").GetComponent(typeof(enemy_generater))).maxnum = 30;
		((enemy_generater)GameObject.Find("enemypoint5").GetComponent(typeof(enemy_generater))).loop = 0;
		((enemy_generater)GameObject.Find("enemypoint5").GetComponent(typeof(enemy_generater))).posiy = 0;
		((enemy_generater)GameObject.Find("enemypoint5").GetComponent(typeof(enemy_generater))).delay = 0;
	}

	public virtual void Main()
	{
	}
}
