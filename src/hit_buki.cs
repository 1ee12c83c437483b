/*
 * Acts as a weapon hitbox whose collider is on only while "usuba" plays atk3. Hitting an object
 * tagged enemy, enemy_item or enemyboss plays this object's sound and starts that target's
 * hit_enemy.death_chk.
 */
using UnityEngine;
	
[System.Serializable]
public class hit_buki : MonoBehaviour
{
	public hit_buki ()
	{
	}

	//初期化イベント
	public virtual void Start ()
	{
	}

	//毎フレーム実行される
	public virtual void Update ()
	{
		//atk3のアニメ中だけ当たり判定を有効にする
		if(GameObject.Find("usuba").animation.IsPlaying("atk3"))
		{
			gameObject.collider.enabled = true;
		}
		else
		{
			gameObject.collider.enabled = false;
		}
	}

		
	public virtual void OnCollisionEnter (Collision hit)
	{
		if ((hit.gameObject.tag == "enemy") || (hit.gameObject.tag == "enemy_item") || (hit.gameObject.tag == "enemyboss"))
		{
			((status)(hit.gameObject.GetComponent(typeof(status)))).rensaflg = 1;
			// Setting rensaflg to 1 first lets the struck enemy pass damage on to other enemies it
			// touches.
			combo3(hit);
			audio.Play();
		}
	}
	
		
	public virtual void combo3 (Collision hit)
	{
		if(GameObject.Find("usuba").animation.IsPlaying("atk3")){
			//atk3であれば当たり判定へ
			StartCoroutine(((hit_enemy)(hit.gameObject.GetComponent(typeof(hit_enemy))))
				.death_chk(hit.gameObject));
		}
	}
	
	public virtual void Main ()
	{
	}
}
