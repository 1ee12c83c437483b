/*
 * Applies damage and chain reactions between enemies. An enemy with status.rensaflg 1 that touches
 * another "enemy" takes one hp from it, shakes the camera and sets that enemy's rensaflg to 1 so
 * the chain spreads. It then runs death_chk on that enemy and resets its own rensaflg to 0.
 * death_chk removes one more hp and plays "audiobomb". A target with drop_item1 fades and turns
 * into that item at hp below 1. Other targets shake and slide back, and at hp below 1 may send out
 * a score item and add score.
 */
using UnityEngine;
using System.Collections;
	
[System.Serializable]
public class hit_enemy : MonoBehaviour
{

	public hit_enemy ()
	{

	}

	//初期化イベント
	public virtual void Start ()
	{
		
	}

	//毎フレーム実行される
	public virtual void Update ()
	{
		
	}
	
	//汎用的
	public virtual void OnCollisionEnter (Collision hit)
	{
		//敵同士の連鎖
		//敵の火薬発射フラグが1でタグが敵なら
		if(hit.gameObject.tag == "enemy" && (((status)this
			.gameObject.GetComponent(typeof(status)))).rensaflg == 1)
		{
			///火薬フラグを2にする
			(((status)this.gameObject.GetComponent(typeof(status)))).rensaflg = 2;

			//敵のアイテムが出る条件を満たしているか検索し連鎖する
			hit.gameObject.GetComponent<status>().hp
				= hit.gameObject.GetComponent<status>().hp - 1;

			((effect_pattern)GameObject.Find("main").GetComponent(typeof(effect_pattern))).shakecamera();


			(((status)hit.gameObject.GetComponent(typeof(status))).rensaflg) = 1;

			// StartCoroutine runs death_chk up to its first yield at once, so the rensaflg == 2
			// check inside it sees this object's value before the next line sets it to 0. With the
			// decrement above, a chained enemy loses 2 hp, so hp 2 drops to 0.
			StartCoroutine(death_chk(hit.gameObject));

			(((status)this.gameObject.GetComponent(typeof(status)))).rensaflg = 0;
		}

	}
	public virtual IEnumerator death_chk (GameObject hit)
	{

			(((status)hit.gameObject.GetComponent(typeof(status))).hp)
				= (((status)hit.gameObject.GetComponent(typeof(status))).hp - 1);
		((AudioSource)GameObject.Find("audiobomb").GetComponent(typeof(AudioSource))).Play();
			//ボムが当たった後の処理

			if (hit.gameObject.GetComponent<status>().drop_item1)
			{
				//アイテムがあるとき
				iTween.FadeTo(hit.gameObject, 0, 0.2f);
				((effect_pattern)GameObject.Find("main").GetComponent(typeof(effect_pattern))).damage_pat1(hit.gameObject);

				if (hit.gameObject.GetComponent<status>().hp < 1)
				{
					//一回転のアイテムが出ればそのオブジェクトを生成し設定
					GameObject ins = (GameObject)Instantiate(
						hit.gameObject.GetComponent<status>().drop_item1,
						hit.gameObject.transform.position,
						hit.gameObject.transform.rotation);

					//敵を消す
			
					Destroy(hit.gameObject);

					// The coroutine belongs to the component that started it, not to hit, so
					// destroying hit does not stop this wait.
					yield return new WaitForSeconds(1);

					ins.collider.enabled = true;
			
			
				}
			}
			else
			{

				//アイテムがないとき
				iTween.ShakePosition(hit.gameObject, new Vector3(3,3,3), 0.9f);

				// Pushes the enemy 10 units against its facing over 5 seconds, starting after a
				// 1-second delay.
				iTween.MoveTo(
					hit.gameObject,
					new Hashtable()
					{
						{"position", hit.gameObject.transform.position + hit.gameObject.transform.forward * -10},
						{"time", 5},
						{"delay", 1},
					});

				((effect_pattern)GameObject.Find("main").GetComponent(typeof(effect_pattern))).damage_pat1(hit.gameObject);

				if (hit.gameObject.GetComponent<status>().hp < 1)
				{
					iTween.FadeTo(hit.gameObject, 0f, 0.2f);
				
					if (hit.gameObject.GetComponent<status>().drop_score_item)
					{
						//スコアアイテムがある場合アイテムを出す
						GameObject ins = (GameObject)Instantiate(hit.gameObject.GetComponent<status>().drop_score_item,hit.gameObject.transform.position, hit.gameObject.transform.rotation);
						//スコアアイテムを移動
						iTween.MoveTo(ins, GameObject.Find("scoreitem").transform.position, 4f);
						@global.score += hit.gameObject.GetComponent<status>().score;
						// A kill caused by a chain adds the score four more times, so a score of
						// 100 gives 500 in total.
						if (this.gameObject.GetComponent<status>().rensaflg == 2)
						{
							for (int i = 0; i < 4; i++)
							{
								//連鎖なら得点がたくさん入る
								@global.score += hit.gameObject.GetComponent<status>().score;
							}
						}
					}

					//本体削除
					Destroy(hit.gameObject);
				}
			}
		}
		
	public virtual void Main ()
	{
	}
}
