/*
 * Runs the game-over sequence as a coroutine: when global.gameover is 1 it calls stage.enemy_zero
 * on "main", freezes the "usuba" player in idle, shows the game-over text and opens score entry.
 */
using System;
using UnityEngine;

[Serializable]
public class ac : MonoBehaviour
{
	//start

 public virtual void Start ()
 {
	
 }
 //update

 public virtual void Update ()
 {

		
 }
		
			public virtual System.Collections.IEnumerator gameover()
		{
			
			
			
					//ゲームオーバー処理
			if (@global.gameover==1)
			{
				GameObject.Find("main").GetComponent<stage>().enemy_zero();
				GameObject.Find("usuba").GetComponent<playermove>().enabled=false;
				GameObject.Find("usuba").animation.CrossFade("idle");
				

				StartCoroutine(GameObject.Find("main").GetComponent<effect_pattern>().fadeinout_text_long (GameObject.Find("message_gameover")));
				// Setting 2 makes later calls skip the whole block.
				@global.gameover= 2;

				GameObject.Find("main").GetComponent<gui_inputscore>().enabled=true;


				
				yield return new WaitForSeconds(7);
				print("移動します");

			}
		}
			
		public virtual void Main()
	{
	}
	}
