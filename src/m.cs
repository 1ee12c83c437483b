/*
 * Plays a clear effect as a coroutine: clear_effect spawns effect1_prefab at scene objects named
 * point1 through point12 in three waves of four, 0.4 s apart, each copy taking its point's
 * position and rotation.
 */
using System.Collections;
using System;
using UnityEngine;



[Serializable]
public class m : MonoBehaviour
{
public GameObject effect1_prefab;
	
	//start

 public virtual void Start ()
 {
	
 }
 //update

 public virtual void Update ()
 {
	 }
	
	
	//お金エフェクト生成
	public virtual IEnumerator clear_effect ()
	{
		
		// GameObject.Find searches by name among active objects and returns null when none
		// matches, so each point object must exist and be active here.
		Instantiate(effect1_prefab, GameObject.Find("point1").transform.position, GameObject.Find("point1").transform.rotation);
		Instantiate(effect1_prefab, GameObject.Find("point2").transform.position, GameObject.Find("point2").transform.rotation);
		Instantiate(effect1_prefab, GameObject.Find("point3").transform.position, GameObject.Find("point3").transform.rotation);
		Instantiate(effect1_prefab, GameObject.Find("point4").transform.position, GameObject.Find("point4").transform.rotation);
		// Pause between waves; Unity resumes the coroutine 0.4 s later.
		yield return new WaitForSeconds(0.4f);
		Instantiate(effect1_prefab, GameObject.Find("point5").transform.position, GameObject.Find("point5").transform.rotation);
		Instantiate(effect1_prefab, GameObject.Find("point6").transform.position, GameObject.Find("point6").transform.rotation);
		Instantiate(effect1_prefab, GameObject.Find("point7").transform.position, GameObject.Find("point7").transform.rotation);
		Instantiate(effect1_prefab, GameObject.Find("point8").transform.position, GameObject.Find("point8").transform.rotation);
		yield return new WaitForSeconds(0.4f);
		Instantiate(effect1_prefab, GameObject.Find("point9").transform.position, GameObject.Find("point9").transform.rotation);
		Instantiate(effect1_prefab, GameObject.Find("point10").transform.position, GameObject.Find("point10").transform.rotation);
		Instantiate(effect1_prefab, GameObject.Find("point11").transform.position, GameObject.Find("point11").transform.rotation);
		// Last wave lands 0.8 s after the first; the coroutine then ends.
		Instantiate(effect1_prefab, GameObject.Find("point12").transform.position, GameObject.Find("point12").transform.rotation);
		
		}
	
		public virtual void Main()
	{
	}
	}
