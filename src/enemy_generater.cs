/*
 * Spawns enemies in timed passes: after a start delay, Update launches generate whenever no pass
 * is running. Each pass spawns one enemy of the prefab chosen by number and gives it movespeed,
 * or, when the budget nownum is spent, counts an idle pass. With loop set to 1, enough idle passes
 * refill the budget, and every pass ends with a hassei_speed-second wait.
 */
using System.Collections;
using System;
using Boo.Lang;
using UnityEngine;



[Serializable]
public class enemy_generater : MonoBehaviour
{
public GameObject enemy1_prefab;
public GameObject enemy2_prefab;
public GameObject enemy3_prefab;
public GameObject enemy4_prefab;
public GameObject enemy5_prefab;
public int number = 1;
public int hassei_speed = 10;
public int maxnum = 10; public int nownum;
public int movespeed = 5; public GameObject ins;
public int loop;
public int posiy;
public int delay;

/// <summary>
/// 1 while a generate pass is in progress, so at most one pass runs at a time.
/// </summary>
int cflg = 0;
int dflg = 0;
/// <summary>
/// Idle passes needed before a refill must exceed this.
/// </summary>
int cooltime = 10;
int nowcooltime = 0;
	

 public virtual IEnumerator Start ()
 {

			yield return new WaitForSeconds(delay);
			dflg = 1;
		}
 //update

 public virtual void Update ()
 {
		
// Update runs every frame, but the flags limit it to starting one pass after the previous pass's
// wait ends.
if (cflg == 0 && dflg == 1) {StartCoroutine_Auto(generate());}

	}
	
	//生成
	public virtual IEnumerator generate ()
	{
		//生成処理 flgで多重生成を防いでいる。
		cflg = 1;
		if (0 < nownum) {

			
			if (number == 1) {
				// Spawned above the spawner by posiy, with the spawner's rotation; the prefab must
				// carry a move_pattern.
				ins = (GameObject) Instantiate(enemy1_prefab,
				                               new Vector3 (gameObject.transform.position.x, 
				             gameObject.transform.position.y + posiy, gameObject.transform.position.z), 
				                               gameObject.transform.rotation);
				
				((move_pattern) ins.GetComponent(typeof(move_pattern))).speed = movespeed;
			}
			
			
			if (number == 2) {
				ins = (GameObject) Instantiate(enemy2_prefab,
				                               new Vector3 (gameObject.transform.position.x, 
				             gameObject.transform.position.y + posiy, gameObject.transform.position.z), 
				                               gameObject.transform.rotation);
				
				((move_pattern) ins.GetComponent(typeof(move_pattern))).speed = movespeed;
			}
			
			
			if (number == 3) {
				ins = (GameObject) Instantiate(enemy3_prefab,
				                               new Vector3 (gameObject.transform.position.x, 
				             gameObject.transform.position.y + posiy, gameObject.transform.position.z), 
				                               gameObject.transform.rotation);
				
				((move_pattern) ins.GetComponent(typeof(move_pattern))).speed = movespeed;
			}
			if (number == 4) {
				ins = (GameObject) Instantiate(enemy4_prefab,
				                               new Vector3 (gameObject.transform.position.x, 
				             gameObject.transform.position.y + posiy, gameObject.transform.position.z), 
				                               gameObject.transform.rotation);
				
				((move_pattern) ins.GetComponent(typeof(move_pattern))).speed = movespeed;
			}
			if (number == 5) {
				ins = (GameObject) Instantiate(enemy5_prefab,
				                               new Vector3 (gameObject.transform.position.x, 
				             gameObject.transform.position.y + posiy, gameObject.transform.position.z), 
				                               gameObject.transform.rotation);
				
				((move_pattern) ins.GetComponent(typeof(move_pattern))).speed = movespeed;
			}
			
			
			nownum = nownum - 1;

			}
		//リセットタイマー
		else {nowcooltime = nowcooltime + 1;}
		
		
		// With cooltime 10 the refill comes on the 11th idle pass, which at hassei_speed 10 means
		// about 110 s of waiting.
		if (cooltime < nowcooltime && loop == 1){nownum = maxnum; nowcooltime = 0;}
		
		
			//インターバル
			yield return new WaitForSeconds(hassei_speed);
			cflg = 0;
	}
	
		public virtual void Main()
	{
		// Fills the budget; until this runs nownum is 0 and passes only count idle time.
		nownum = maxnum;
	}
	}
