/*
 * Holds shared visual helpers: coroutines that fade a GUIText or renderer in, hold it, fade it out
 * and hide it, plus methods that spawn an effect prefab at an object's pose and shake the main
 * camera.
 */
using System.Collections;
using System;
using UnityEngine;



[Serializable]
public class effect_pattern : MonoBehaviour
{
public GameObject damageeffect1_prefab;
public GameObject powerup_effect_prefab;
	
	//start

 public virtual void Start ()
 {
 }
 //update

 public virtual void Update ()
 {
	 }
	
	//文字の表示
 public virtual IEnumerator fadeinout_text (GameObject gobj)
 {
	 
	gobj.guiText.enabled = true;
	// FadeFrom animates from alpha 0 up to the current alpha over 0.8 s, overlapping the hold
	// below.
	iTween.FadeFrom (gobj, 0, 0.8f);
			
	yield return new WaitForSeconds(2);
			
	iTween.FadeTo (gobj, 0, 0.8f);
	// Waiting out the fade-out keeps the disable from cutting it off; total on-screen time is 2.8
	// s.
	yield return new WaitForSeconds(0.8f);
			
	gobj.guiText.enabled = false;
	}
	
 public virtual IEnumerator fadeinout_text_long (GameObject gobj)
 {
		
		gobj.guiText.enabled = true;
		iTween.FadeFrom (gobj, 0, 0.8f);
		
		// Six seconds here gives 6.8 s in all, inside ac's seven-second wait.
		yield return new WaitForSeconds(6);
		
		iTween.FadeTo (gobj, 0, 0.8f);
		yield return new WaitForSeconds(0.8f);
		
		gobj.guiText.enabled = false;
	}
	
	//オブジェクトの表示
 public virtual IEnumerator fadeinout_obj (GameObject gobj)
 {
	 
		gobj.renderer.enabled = true;
		iTween.FadeFrom (gobj, 0, 0.8f);
		
		yield return new WaitForSeconds(5);
		
		iTween.FadeTo (gobj, 0, 0.8f);
		yield return new WaitForSeconds(0.8f);
		
		gobj.renderer.enabled = false;
	}
	
	//爆発エフェクト生成
	public virtual void damage_pat1 (GameObject gobj)
	{
		
		Instantiate(damageeffect1_prefab, gobj.transform.position, gobj.transform.rotation);
		
		
	}
	
	//エフェクト生成 パワーアップ
	public virtual void powerup_effect (GameObject gobj)
	{
		
		Instantiate(powerup_effect_prefab, gobj.transform.position, gobj.transform.rotation);
		
		
	}
	
	public virtual void shakecamera()
	{
		iTween.ShakePosition(GameObject.Find("Main Camera"), new Vector3(.7f, .7f, .7f), .5f);
	}

		public virtual void Main()
	{
	}
	}
