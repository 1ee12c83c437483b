/*
 * Runs one stage scene. On start it moves usuba to a stored player position and fades in a title
 * text and the yajirusi object, with the title chosen by the loaded scene name. Each frame while
 * global.gameover is 0, a global.timeout of 1 marks the stage cleared and starts the matching
 * clear_stageN coroutine; flg keeps that to once per load. Otherwise, while global.talking is 0,
 * it grows the mahoujin object. Each clear coroutine zeroes every generator's nownum through
 * enemy_zero, destroys the tagged enemies, shows two clear messages, resets global.clear and loads
 * a fixed next scene.
 */
using System;
using UnityEngine;
using System.Collections;
[Serializable]
public class stage : MonoBehaviour
{

	
	/// <summary>
	/// Guards the clear sequence: 0 until Update starts a clear coroutine, then 1, so the coroutine
	/// starts only once even though global.timeout stays 1 on later frames. Nothing in this class
	/// sets it back to 0.
	/// </summary>
	public int flg;

	public stage()
	{
		flg = 0;
	}

	/// <summary>
	/// Runs once when the scene starts. If global.playerposition is set, usuba takes that object's
	/// position; otherwise usuba keeps its scene position. The matching branch sets message_start's
	/// text and starts two effect_pattern coroutines found on the main object: one fades the text,
	/// the other fades yajirusi.
	/// </summary>
	public virtual void  Start()
	{
		if (global.playerposition != null)
		{
			GameObject.Find("usuba").transform.position = global.playerposition.transform.position;
		}
		// The seven branches differ only in the title string, and at most one can match. A scene
		// name outside stage1 to stage7 matches none, so no title is shown and no fade runs.
		if (Application.loadedLevelName == "stage1")
		{
			GameObject.Find("message_start").guiText.text = "一夜目";
			StartCoroutine(((effect_pattern) GameObject.Find("main").GetComponent(typeof(effect_pattern))).fadeinout_text(GameObject.Find("message_start")));
			StartCoroutine(((effect_pattern) GameObject.Find("main").GetComponent(typeof(effect_pattern))).fadeinout_obj(GameObject.Find("yajirusi")));
		}
		if (Application.loadedLevelName == "stage2")
		{
			GameObject.Find("message_start").guiText.text = "二夜目";
			StartCoroutine(((effect_pattern) GameObject.Find("main").GetComponent(typeof(effect_pattern))).fadeinout_text(GameObject.Find("message_start")));
			StartCoroutine(((effect_pattern) GameObject.Find("main").GetComponent(typeof(effect_pattern))).fadeinout_obj(GameObject.Find("yajirusi")));
		}
		if (Application.loadedLevelName == "stage3")
		{
			GameObject.Find("message_start").guiText.text = "三夜目";
			StartCoroutine(((effect_pattern) GameObject.Find("main").GetComponent(typeof(effect_pattern))).fadeinout_text(GameObject.Find("message_start")));
			StartCoroutine(((effect_pattern) GameObject.Find("main").GetComponent(typeof(effect_pattern))).fadeinout_obj(GameObject.Find("yajirusi")));
		}
		if (Application.loadedLevelName == "stage4")
		{
			GameObject.Find("message_start").guiText.text = "四夜目";
			StartCoroutine(((effect_pattern) GameObject.Find("main").GetComponent(typeof(effect_pattern))).fadeinout_text(GameObject.Find("message_start")));
			StartCoroutine(((effect_pattern) GameObject.Find("main").GetComponent(typeof(effect_pattern))).fadeinout_obj(GameObject.Find("yajirusi")));
		}
		if (Application.loadedLevelName == "stage5")
		{
			GameObject.Find("message_start").guiText.text = "五夜目";
			StartCoroutine(((effect_pattern) GameObject.Find("main").GetComponent(typeof(effect_pattern))).fadeinout_text(GameObject.Find("message_start")));
			StartCoroutine(((effect_pattern) GameObject.Find("main").GetComponent(typeof(effect_pattern))).fadeinout_obj(GameObject.Find("yajirusi")));
		}
		if (Application.loadedLevelName == "stage6")
		{
			GameObject.Find("message_start").guiText.text = "六夜目";
			StartCoroutine(((effect_pattern) GameObject.Find("main").GetComponent(typeof(effect_pattern))).fadeinout_text(GameObject.Find("message_start")));
			StartCoroutine(((effect_pattern) GameObject.Find("main").GetComponent(typeof(effect_pattern))).fadeinout_obj(GameObject.Find("yajirusi")));
		}
		if (Application.loadedLevelName == "stage7")
		{
			GameObject.Find("message_start").guiText.text = "最終夜";
			StartCoroutine(((effect_pattern) GameObject.Find("main").GetComponent(typeof(effect_pattern))).fadeinout_text(GameObject.Find("message_start")));
			StartCoroutine(((effect_pattern) GameObject.Find("main").GetComponent(typeof(effect_pattern))).fadeinout_obj(GameObject.Find("yajirusi")));
		}
	}

	/// <summary>
	/// Polled every frame. Nothing happens while global.gameover is nonzero, so a lost game never
	/// reaches the clear sequence or the mahoujin growth.
	/// </summary>
	public virtual void  Update()
	{
		if (global.gameover == 0)
		{
			if (global.timeout == 1)
			{
				// global.clear is written as 1 on every frame that timeout is 1, not just the
				// first. The clear coroutine sets it back to 0 just before it loads the next
				// scene.
				global.clear = 1;
				// The flg == 0 test in each branch stops later frames from starting a second copy
				// of the nine-second sequence. Example: timeout becomes 1 on frame 100 in stage3.
				// That frame starts clear_stage3 and sets flg to 1, so from frame 101 onward every
				// branch is skipped.
				if (Application.loadedLevelName == "stage1" && flg == 0)
				{
					StartCoroutine(clear_stage1());
					GameObject.Find("kagerou").animation.Play("atk1");
					flg = 1;
				}
				if (Application.loadedLevelName == "stage2" && flg == 0)
				{
					StartCoroutine(clear_stage2());
					GameObject.Find("kagerou").animation.Play("atk1");
					flg = 1;
				}
				if (Application.loadedLevelName == "stage3" && flg == 0)
				{
					StartCoroutine(clear_stage3());
					GameObject.Find("kagerou").animation.Play("atk1");
					flg = 1;
				}
				if (Application.loadedLevelName == "stage4" && flg == 0)
				{
					StartCoroutine(clear_stage4());
					GameObject.Find("kagerou").animation.Play("atk1");
					flg = 1;
				}
				if (Application.loadedLevelName == "stage5" && flg == 0)
				{
					StartCoroutine(clear_stage5());
					GameObject.Find("kagerou").animation.Play("atk1");
					flg = 1;
				}
				if (Application.loadedLevelName == "stage6" && flg == 0)
				{
					StartCoroutine(clear_stage6());
					GameObject.Find("kagerou").animation.Play("atk1");
					flg = 1;
				}
				if (Application.loadedLevelName == "stage7" && flg == 0)
				{
					StartCoroutine(clear_stage7());
					GameObject.Find("kagerou").animation.Play("atk1");
					flg = 1;
				}
			}
			else if (global.talking == 0)
			{
				((mahoujin) GameObject.Find("mahoujin").GetComponent(typeof(mahoujin))).mahoujin_upscale();
			}
		}
	}

	/// <summary>
	/// Clear sequence for stage1. It zeroes the generators first, so a later enemy_zerochk call
	/// returns 1. Next it shows message_clear, triggers clear_effect and replays atk1 on kagerou,
	/// then destroys each object tagged enemy. After 5 seconds message_clear2 appears; after 4
	/// more, global.clear returns to 0 and the title scene loads.
	/// </summary>
	public virtual IEnumerator clear_stage1()
	{
		enemy_zero();
		GameObject.Find("message_clear").guiText.enabled = true;
		// SendMessage calls every method named clear_effect on that object's scripts. With the
		// default RequireReceiver option, Unity logs an error if no script has such a method.
		GameObject.Find("clear_effect").SendMessage("clear_effect");
		GameObject.Find("kagerou").animation.Play("atk1");
		// FindGameObjectsWithTag returns only active objects that exist at this moment. Enemies
		// that are inactive now, or that are spawned later, are not in this list.
		GameObject[] objs = GameObject.FindGameObjectsWithTag("enemy");
		
		int i = 0;
		GameObject[] list = objs;
		for (int len = list.Length; i < len; i++)
		{
			GameObject item = list[i];
			// Destroy takes effect at the end of the current frame, so these objects still exist
			// for the rest of this frame.
			UnityEngine.Object.Destroy(item);
		}
		// The total delay from clear to scene load is 5 + 4 = 9 seconds. WaitForSeconds counts
		// scaled time, so it follows Time.timeScale.
		yield return new WaitForSeconds(5);
		GameObject.Find("message_clear2").guiText.enabled = true;
		yield return new WaitForSeconds(4);
		// global is static and survives the scene change, so clear must be reset here. Without
		// this, the next scene would start with clear still at 1.
		global.clear = 0;
		Application.LoadLevel("title");
	}

	/// <summary>
	/// Same steps and timing as clear_stage1; ends by loading stage3.
	/// </summary>
	public virtual IEnumerator clear_stage2()
	{
		enemy_zero();
		GameObject.Find("message_clear").guiText.enabled = true;
		GameObject.Find("clear_effect").SendMessage("clear_effect");
		GameObject.Find("kagerou").animation.Play("atk1");
		GameObject[] objs = GameObject.FindGameObjectsWithTag("enemy");
		
		int i = 0;
		GameObject[] list = objs;
		for (int len = list.Length; i < len; i++)
		{
			GameObject item = list[i];
			UnityEngine.Object.Destroy(item);
		}
		yield return new WaitForSeconds(5);
		GameObject.Find("message_clear2").guiText.enabled = true;
		yield return new WaitForSeconds(4);
		global.clear = 0;
		Application.LoadLevel("stage3");
	}

	/// <summary>
	/// Same steps and timing as clear_stage1; ends by loading stage4.
	/// </summary>
	public virtual IEnumerator clear_stage3()
	{
		enemy_zero();
		GameObject.Find("message_clear").guiText.enabled = true;
		GameObject.Find("clear_effect").SendMessage("clear_effect");
		GameObject.Find("kagerou").animation.Play("atk1");
		GameObject[] objs = GameObject.FindGameObjectsWithTag("enemy");
		
		int i = 0;
		GameObject[] list = objs;
		for (int len = list.Length; i < len; i++)
		{
			GameObject item = list[i];
			UnityEngine.Object.Destroy(item);
		}
		yield return new WaitForSeconds(5);
		GameObject.Find("message_clear2").guiText.enabled = true;
		yield return new WaitForSeconds(4);
		global.clear = 0;
		Application.LoadLevel("stage4");
	}

	/// <summary>
	/// Same steps and timing as clear_stage1; ends by loading stage5.
	/// </summary>
	public virtual IEnumerator clear_stage4()
	{
		enemy_zero();
		GameObject.Find("message_clear").guiText.enabled = true;
		GameObject.Find("clear_effect").SendMessage("clear_effect");
		GameObject.Find("kagerou").animation.Play("atk1");
		GameObject[] objs = GameObject.FindGameObjectsWithTag("enemy");
		
		int i = 0;
		GameObject[] list = objs;
		for (int len = list.Length; i < len; i++)
		{
			GameObject item = list[i];
			UnityEngine.Object.Destroy(item);
		}
		yield return new WaitForSeconds(5);
		GameObject.Find("message_clear2").guiText.enabled = true;
		yield return new WaitForSeconds(4);
		global.clear = 0;
		Application.LoadLevel("stage5");
	}

	/// <summary>
	/// Same steps and timing as clear_stage1; ends by loading stage6.
	/// </summary>
	public virtual IEnumerator clear_stage5()
	{
		enemy_zero();
		GameObject.Find("message_clear").guiText.enabled = true;
		GameObject.Find("clear_effect").SendMessage("clear_effect");
		GameObject.Find("kagerou").animation.Play("atk1");
		GameObject[] objs = GameObject.FindGameObjectsWithTag("enemy");
		
		int i = 0;
		GameObject[] list = objs;
		for (int len = list.Length; i < len; i++)
		{
			GameObject item = list[i];
			UnityEngine.Object.Destroy(item);
		}
		yield return new WaitForSeconds(5);
		GameObject.Find("message_clear2").guiText.enabled = true;
		yield return new WaitForSeconds(4);
		global.clear = 0;
		Application.LoadLevel("stage6");
	}

	/// <summary>
	/// Same steps and timing as clear_stage1; ends by loading stage7.
	/// </summary>
	public virtual IEnumerator clear_stage6()
	{
		enemy_zero();
		GameObject.Find("message_clear").guiText.enabled = true;
		GameObject.Find("clear_effect").SendMessage("clear_effect");
		GameObject.Find("kagerou").animation.Play("atk1");
		GameObject[] objs = GameObject.FindGameObjectsWithTag("enemy");
		
		int i = 0;
		GameObject[] list = objs;
		for (int len = list.Length; i < len; i++)
		{
			GameObject item = list[i];
			UnityEngine.Object.Destroy(item);
		}
		yield return new WaitForSeconds(5);
		GameObject.Find("message_clear2").guiText.enabled = true;
		yield return new WaitForSeconds(4);
		global.clear = 0;
		Application.LoadLevel("stage7");
	}

	/// <summary>
	/// Same steps and timing as clear_stage1; ends by loading the clear scene.
	/// </summary>
	public virtual IEnumerator clear_stage7()
	{
		enemy_zero();
		GameObject.Find("message_clear").guiText.enabled = true;
		GameObject.Find("clear_effect").SendMessage("clear_effect");
		GameObject.Find("kagerou").animation.Play("atk1");
		GameObject[] objs = GameObject.FindGameObjectsWithTag("enemy");
		
		int i = 0;
		GameObject[] list = objs;
		for (int len = list.Length; i < len; i++)
		{
			GameObject item = list[i];
			UnityEngine.Object.Destroy(item);
		}
		yield return new WaitForSeconds(5);
		GameObject.Find("message_clear2").guiText.enabled = true;
		yield return new WaitForSeconds(4);
		global.clear = 0;
		Application.LoadLevel("clear");
	}

	/// <summary>
	/// Sets nownum to 0 on each enemy_generater that GetComponentsInChildren finds on enemypoint or
	/// its descendants. By default that search covers only active objects. If no object is named
	/// enemypoint, GameObject.Find returns null and the call throws.
	/// </summary>
	public virtual void  enemy_zero()
	{
		if (GameObject.Find("enemypoint").GetComponentsInChildren(typeof(enemy_generater)) != null)
		{
			// The component array is walked with the UnityScript runtime enumerator. The Coerce
			// step runs only for an element that is not already a Component.
			UnityScript.Lang.Array enemyarray = (UnityScript.Lang.Array) GameObject.Find("enemypoint").GetComponentsInChildren(typeof(enemy_generater));
			Component i;
			System.Collections.IEnumerator enumerator;
			
			enumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(enemyarray);
			while (enumerator.MoveNext())
			{
				object current = enumerator.Current;
				if (!(current is Component))
					current = Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(Component));
				i = (Component) current;
				((enemy_generater) i.GetComponent(typeof(enemy_generater))).nownum = 0;
				UnityScript.Lang.UnityRuntimeServices.Update(enumerator, i);
				// Logs the value just written, so each generator adds a line reading 0 to the
				// console.
				print(((enemy_generater) i.GetComponent(typeof(enemy_generater))).nownum);
				UnityScript.Lang.UnityRuntimeServices.Update(enumerator, i);
			}
		}
	}

	/// <summary>
	/// Returns 1 only when all five generators enemypoint1 to enemypoint5 report nownum 0, and 0 if
	/// any has a nonzero count, as stage2.enemy_zerochk does; each of the five objects must exist or
	/// GetComponent is called on null.
	/// </summary>
	public virtual int enemy_zerochk()
	{
		// The parenthesised && chain is true only when all five counts are 0, and the leading !
		// sends that case to the false branch, which yields 1. Example: counts 0,0,0,0,0 give 1.
		// Counts 0,2,0,0,0 stop the chain at enemypoint2 and give 0, without reading enemypoint3
		// to enemypoint5.
		return (!((((((enemy_generater) GameObject.Find("enemypoint1").GetComponent(typeof(enemy_generater))).nownum == 0 && ((enemy_generater) GameObject.Find("enemypoint2").GetComponent(typeof(enemy_generater))).nownum == 0) && ((enemy_generater) GameObject.Find("enemypoint3").GetComponent(typeof(enemy_generater))).nownum == 0) && ((enemy_generater) GameObject.Find("enemypoint4").GetComponent(typeof(enemy_generater))).nownum == 0) && ((enemy_generater) GameObject.Find("enemypoint5").GetComponent(typeof(enemy_generater))).nownum == 0) ? 0 : 1);
	}

	/// <summary>
	/// Overwrites six fields on each of enemypoint1 to enemypoint5: number becomes 1 and loop,
	/// posiy and delay become 0. hassei_speed becomes 5 and maxnum 30, except on enemypoint2, which
	/// gets hassei_speed 10 and maxnum 10. Each assignment calls GameObject.Find again. So a
	/// missing object throws at its first use, and the generators set before it keep their new
	/// values.
	/// </summary>
	public virtual void  setting_enemy_stage2()
	{
		((enemy_generater) GameObject.Find("enemypoint1").GetComponent(typeof(enemy_generater))).number = 1;
		((enemy_generater) GameObject.Find("enemypoint1").GetComponent(typeof(enemy_generater))).hassei_speed = 5;
		((enemy_generater) GameObject.Find("enemypoint1").GetComponent(typeof(enemy_generater))).maxnum = 30;
		((enemy_generater) GameObject.Find("enemypoint1").GetComponent(typeof(enemy_generater))).loop = 0;
		((enemy_generater) GameObject.Find("enemypoint1").GetComponent(typeof(enemy_generater))).posiy = 0;
		((enemy_generater) GameObject.Find("enemypoint1").GetComponent(typeof(enemy_generater))).delay = 0;
		((enemy_generater) GameObject.Find("enemypoint2").GetComponent(typeof(enemy_generater))).number = 1;
		((enemy_generater) GameObject.Find("enemypoint2").GetComponent(typeof(enemy_generater))).hassei_speed = 10;
		((enemy_generater) GameObject.Find("enemypoint2").GetComponent(typeof(enemy_generater))).maxnum = 10;
		((enemy_generater) GameObject.Find("enemypoint2").GetComponent(typeof(enemy_generater))).loop = 0;
		((enemy_generater) GameObject.Find("enemypoint2").GetComponent(typeof(enemy_generater))).posiy = 0;
		((enemy_generater) GameObject.Find("enemypoint2").GetComponent(typeof(enemy_generater))).delay = 0;
		((enemy_generater) GameObject.Find("enemypoint3").GetComponent(typeof(enemy_generater))).number = 1;
		((enemy_generater) GameObject.Find("enemypoint3").GetComponent(typeof(enemy_generater))).hassei_speed = 5;
		((enemy_generater) GameObject.Find("enemypoint3").GetComponent(typeof(enemy_generater))).maxnum = 30;
		((enemy_generater) GameObject.Find("enemypoint3").GetComponent(typeof(enemy_generater))).loop = 0;
		((enemy_generater) GameObject.Find("enemypoint3").GetComponent(typeof(enemy_generater))).posiy = 0;
		((enemy_generater) GameObject.Find("enemypoint3").GetComponent(typeof(enemy_generater))).delay = 0;
		((enemy_generater) GameObject.Find("enemypoint4").GetComponent(typeof(enemy_generater))).number = 1;
		((enemy_generater) GameObject.Find("enemypoint4").GetComponent(typeof(enemy_generater))).hassei_speed = 5;
		((enemy_generater) GameObject.Find("enemypoint4").GetComponent(typeof(enemy_generater))).maxnum = 30;
		((enemy_generater) GameObject.Find("enemypoint4").GetComponent(typeof(enemy_generater))).loop = 0;
		((enemy_generater) GameObject.Find("enemypoint4").GetComponent(typeof(enemy_generater))).posiy = 0;
		((enemy_generater) GameObject.Find("enemypoint4").GetComponent(typeof(enemy_generater))).delay = 0;
		((enemy_generater) GameObject.Find("enemypoint5").GetComponent(typeof(enemy_generater))).number = 1;
		((enemy_generater) GameObject.Find("enemypoint5").GetComponent(typeof(enemy_generater))).hassei_speed = 5;
		((enemy_generater) GameObject.Find("enemypoint5").GetComponent(typeof(enemy_generater))).maxnum = 30;
		((enemy_generater) GameObject.Find("enemypoint5").GetComponent(typeof(enemy_generater))).loop = 0;
		((enemy_generater) GameObject.Find("enemypoint5").GetComponent(typeof(enemy_generater))).posiy = 0;
		((enemy_generater) GameObject.Find("enemypoint5").GetComponent(typeof(enemy_generater))).delay = 0;
	}

	public virtual void  Main()
	{
	}
}
