/*
 * Fires and moves this enemy's bullets. A coroutine started from Start spawns a volley every 3
 * seconds according to shot_pat, and Update advances every tracked bullet each frame while
 * global.talking is 0. Spawned bullets are kept in ins_array. The spawners append to it, and
 * shot_move both reads and prunes it, removing entries that are already destroyed or that have
 * drifted more than shot_remove_distance from this enemy. Pattern 1 fires one bullet from
 * shotpoint, and pattern 2 fires a ring of six.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;
using System.Collections;

[Serializable]
public class shot_enemy : MonoBehaviour
{
	public GameObject shotpoint;

	private int shot_flg;

	public GameObject target;

	/// <summary>
	/// Holds the bullets this enemy spawned that have not yet been removed; shot_move deletes
	/// entries by index, so the order is spawn order minus removals.
	/// </summary>
	public UnityScript.Lang.Array ins_array;

	public GameObject shot1_prefab;

	public GameObject shot2_prefab;

	/// <summary>
	/// Picks the volley: 1 fires a single shot, 2 fires the ring, and any other value fires nothing
	/// while the 3-second loop keeps running.
	/// </summary>
	public int shot_pat;

	public int shot_speed;

	/// <summary>
	/// Compared with the straight-line world distance to this enemy's current position, so culling
	/// follows the enemy if it moves.
	/// </summary>
	public int shot_remove_distance;

	public shot_enemy()
	{
		ins_array = new UnityScript.Lang.Array();
		shot_speed = 20;
		shot_remove_distance = 20;
	}

	public virtual IEnumerator Start()
	{
		// Spawns first and then waits, so the first volley comes at once and the next ones every 3
		// seconds after; the wait does not check global.talking.
		for (;;)
		{
			if (shot_pat == 1)
			{
				shot_set_normal_1();
			}
			if (shot_pat == 2)
			{
				shot_set_circle();
			}
			yield return new WaitForSeconds(3f);
		}
	}

	public virtual void Update()
	{
		// While talking is nonzero, existing bullets hold still but the Start loop still spawns
		// new ones.
		if (global.talking == 0)
		{
			shot_move();
		}
	}

	public virtual void shot_set_normal_1()
	{
		// Takes position and rotation from shotpoint, so the bullet flies along shotpoint's
		// forward axis once it is moved.
		GameObject item = (GameObject)UnityEngine.Object.Instantiate(shot1_prefab, shotpoint.transform.position, shotpoint.transform.rotation);
		ins_array.Push(item);
	}

	public virtual void shot_move()
	{
		// index tracks the live slot in ins_array that matches the current element of the copy,
		// since splices shrink the array while the copy keeps its length.
		int index = 0;
		// Walks a copy, so a splice below shifts no bullet that is still to come.
		System.Collections.IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(ins_array.ToBuiltin(typeof(GameObject)));
		while (enumerator.MoveNext())
		{
			object current = enumerator.Current;
			if (!(current is GameObject))
			{
				current = Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(GameObject));
			}
			GameObject game_obj = (GameObject)current;
			// Entries already destroyed elsewhere test false here and are dropped from the array.
			if (game_obj)
			{
				move_pattern1(game_obj);
				UnityRuntimeServices.Update(enumerator, game_obj);
				// With shot_remove_distance 20, a bullet 20.0 units away stays, and one 20.01
				// units away is destroyed and spliced out.
				if (!(Vector3.Distance(game_obj.transform.position, gameObject.transform.position) <= shot_remove_distance))
				{
					UnityEngine.Object.Destroy(game_obj);
					UnityRuntimeServices.Update(enumerator, game_obj);
					// The items after it move down one slot, so index steps back with them.
					ins_array.splice(index, 1, new object[0]);
					index--;
				}
			}
			else
			{
				ins_array.splice(index, 1, new object[0]);
				index--;
			}
			index++;
		}
	}

	public virtual void shot_set_circle()
	{
		int num = 0;
		// start_rector is the angle in radians; with a step of 1, the six bullets sit at 0 to 5
		// radians, about 286 degrees, which is less than a full turn.
		float start_rector = 0f;
		float step_rector = 0f;
		float radius = 0f;
		GameObject inst_obj = null;
		num = 6;
		step_rector = 1f;
		radius = 1.3f;
		GameObject local_obj = null;
		local_obj = gameObject;
		for (int i = 0; i < num; i++)
		{
			// Spawn points sit on a circle of radius 1.3 around this enemy, 5 units above it, one
			// every radian of angle.
			Vector3 position = new Vector3(local_obj.transform.position.x + Mathf.Cos(start_rector) * radius, local_obj.transform.position.y + 5f, local_obj.transform.position.z + Mathf.Sin(start_rector) * radius);
			inst_obj = (GameObject)UnityEngine.Object.Instantiate(shot1_prefab, position, local_obj.transform.rotation);
			// Converts to degrees with 3.14 for pi: 1 radian gives about 57.3, so the second
			// bullet's yaw is about 22.7 and the first bullet's is 80.
			float pos_angle = start_rector * 180f / 3.14f;
			float rot_angle = -pos_angle + 80f;
			// transform.eulerAngles returns a Vector3 value, so it is copied, edited and assigned
			// back.
			Vector3 eulerAngles = inst_obj.transform.eulerAngles;
			eulerAngles.y = rot_angle;
			inst_obj.transform.eulerAngles = eulerAngles;
			ins_array.Push(inst_obj);
			start_rector += step_rector;
		}
	}

	public virtual void move_pattern1(GameObject gobj)
	{
		// Moves every Transform in the bullet's hierarchy, the root included, along its own
		// forward axis at shot_speed units per second scaled by frame time.
		if (gobj.GetComponentsInChildren(typeof(Transform)) != null)
		{
			UnityScript.Lang.Array objs_array = (UnityScript.Lang.Array)gobj.GetComponentsInChildren(typeof(Transform));
			System.Collections.IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(objs_array);
			while (enumerator.MoveNext())
			{
				object current = enumerator.Current;
				if (!(current is Transform))
				{
					current = Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(Transform));
				}
				Transform tmp_compo = (Transform)current;
				tmp_compo.position += tmp_compo.forward * Time.deltaTime * (float)shot_speed;
				UnityRuntimeServices.Update(enumerator, tmp_compo);
			}
		}
		else
		{
			// Moves forward and adds 10 degrees of yaw per call, so the turn rate depends on frame
			// rate rather than time.
			gobj.transform.position += gobj.transform.forward * Time.deltaTime * (float)shot_speed;
			float angle_y = gobj.transform.eulerAngles.y + 10f;
			Vector3 eulerAngles = gobj.transform.eulerAngles;
			eulerAngles.y = angle_y;
			gobj.transform.eulerAngles = eulerAngles;
		}
	}

	public virtual void move_pattern2(GameObject gobj)
	{
	}

	public virtual void move_pattern10(GameObject gobj)
	{
		// After the forward step, sets x to its value plus sin(6t)/10, at most 0.1 units each
		// call, so the bullet weaves.
		gobj.transform.position += gobj.transform.forward * Time.deltaTime * (float)shot_speed;
		float pos_x = gobj.transform.position.x;
		Vector3 position = gobj.transform.position;
		position.x = pos_x + Mathf.Sin(Time.time * 6f) / 10f;
		gobj.transform.position = position;
	}

	public virtual void Main()
	{
		shot_pat = 1;
	}
}
