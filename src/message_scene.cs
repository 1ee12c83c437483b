/*
 * Runs the story dialogue. Start maps the loaded level name to a scene number, setmessage fills a
 * shared queue with entries for that scene and shows the first one, and each Fire1 press in Update
 * shows the next. Each entry is a string of the form speaker,text,image. During stages,
 * showmessage pauses the game through Time.timeScale and holds global.talking at 1 until the queue
 * runs out. On the clear level, showmessage_nonstop leaves time running and, at the end, enables
 * the score-entry component.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class message_scene : MonoBehaviour
{
	[NonSerialized]
	public static int scene_select;
	/// <summary>
	/// Seconds each entry stays up in showautomessage; the constructor sets it to 2.
	/// </summary>
	public int messpeed;
	public object imgtmp;
	[NonSerialized]
	public static UnityScript.Lang.Array mes = new UnityScript.Lang.Array();

	public message_scene()
	{
		this.messpeed = 2;
	}

	public void Start()
	{
		// Levels map to scene numbers: stage1 to stage5 give 0 to 4, stage7 gives 7 and clear
		// gives 8. Any other level starts no dialogue.
		if (Application.loadedLevelName == "stage1")
		{
			StartCoroutine_Auto(this.setmessage(0));
		}
		if (Application.loadedLevelName == "stage2")
		{
			StartCoroutine_Auto(this.setmessage(1));
		}
		if (Application.loadedLevelName == "stage3")
		{
			StartCoroutine_Auto(this.setmessage(2));
		}
		if (Application.loadedLevelName == "stage4")
		{
			StartCoroutine_Auto(this.setmessage(3));
		}
		if (Application.loadedLevelName == "stage5")
		{
			StartCoroutine_Auto(this.setmessage(4));
		}
		if (Application.loadedLevelName == "stage7")
		{
			StartCoroutine_Auto(this.setmessage(7));
		}
		if (Application.loadedLevelName != "clear")
		{
			return;
		}
		StartCoroutine_Auto(this.setmessage(8));
	}

	public virtual IEnumerator setmessage(object scene_select)
	{
		// Raised before the queue is filled, so scripts that watch it, such as menu_showhide, hold
		// off until showmessage sets it back to 0 after the last entry.
		global.talking = 1;
		if (RuntimeServices.EqualityOperator(scene_select, 0))
		{
			mes.push("薄葉,今日から神無月ね・・・\n天照大神様は会議に出かけてしまったわ,usubaface");
			mes.push("陽炎,・・・うん,kagerouface");
			mes.push("薄葉,この隙を狙って妖怪たちが来るわ,usubaface");
			mes.push("薄葉,私が妖怪を結界から遠ざけるから\n陽炎は結界を完成させて,usubaface");
			mes.push("陽炎,・・・結界はまかせて,kagerouface");
			// Empty speaker and image fields: the name line goes blank and the portrait keeps its
			// previous texture.
			mes.push(",操作方法について\n黒髪の巫女、薄葉を操作します\n移動：キーボードの場合は上下左右キーで動きます,");
			mes.push(",攻撃：マウスクリックで攻撃をします,");
			mes.push(",クリア条件について\n一定時間画面中央の巫女\n...つまり私を守ればクリアです,");
			mes.push(",ゲームオーバーについて\n私がやられてしまうと\nゲームオーバーです,");
			mes.push(",それではゲームスタートです,");
		}
		if (RuntimeServices.EqualityOperator(scene_select, 1))
		{
			mes.push("薄葉,白い魂みたいなやつは\n倒すとアイテムを落とすわ,usubaface");
			mes.push("陽炎,・・・うん,kagerouface");
			mes.push("薄葉,アイテムをとれば、攻撃がパワーアップよ\nでもあいつはすばやいから注意して。,usubaface");
			mes.push("薄葉,それじゃあ今夜もいくよー,usubaface");
		}
		if (RuntimeServices.EqualityOperator(scene_select, 2))
		{
			mes.push("薄葉,なんか妖怪じゃないのが混ざってきたわね,usubaface");
			mes.push("陽炎,...こうもりさん,kagerouface");
			mes.push("薄葉,あ…そうそう、ボスはタフだけど\n時間内に倒せば高得点よ,usubaface");
		}
		if (RuntimeServices.EqualityOperator(scene_select, 3))
		{
			mes.push("悪魔,わー、すごいすごい,akumaface");
			mes.push("薄葉,誰！,usubaface");
			mes.push("悪魔,私はルルフォン、人は僕のこと悪魔って呼んでる,akumaface");
			mes.push("薄葉,その悪魔がこんな処になにか用かしら？,usubaface");
			mes.push("悪魔,えっとね、神器ちょーだい。大人しくくれれば何もしないよ,akumaface");
			mes.push("陽炎,...お断りします,kagerouface");
			mes.push("悪魔,んー...じゃあしょうがないね力づくでもらうね,akumaface");
		}
		if (RuntimeServices.EqualityOperator(scene_select, 4))
		{
			mes.push("天使,あなた達がルルフォンを退けた人間ですか,tensiface");
			mes.push("陽炎,…今度は何,kagerouface");
			mes.push("天使,私はリリエル、神の使いでここに来ました,tensiface");
			mes.push("薄葉,悪魔の次は天使？まさか神器をよこせとか言わないわよね,usubaface");
			mes.push("天使,その通りです。私には神器が必要なのです,tensiface");
			mes.push("陽炎,...断るわ,kagerouface");
			mes.push("天使,…仕方ないですね、力づくは好きではありませんが,tensiface");
		}
		if (RuntimeServices.EqualityOperator(scene_select, 7))
		{
			mes.push("薄葉,いよいよ最終夜ね今夜を乗り越えれば\n天照大神様が戻ってくるわ,usubaface");
			mes.push("陽炎,...うん,kagerouface");
			mes.push("薄葉,…最後はにぎやかになりそうね。行くわよ陽炎！,usubaface");
		}
		if (RuntimeServices.EqualityOperator(scene_select, 8))
		{
			mes.push("天照大神,苦労をかけましたね、薄葉、陽炎,");
			mes.push("薄葉,天照大神様！,usubaface");
			mes.push("陽炎,...神器は渡さなかった,kagerouface");
			mes.push("天照大神,２人のおかげで\nこの神社も平和が守られました\nほんとうに感謝しています,dummy");
			mes.push("薄葉,そんな、わ、私たちはただ\n当たり前の事をしただけで・・・,usubaface");
			mes.push("薄葉,…,usubaface");
			mes.push("薄葉,天照大神様！これからもお守りいたします\nこの神社を、天照大神様を,usubaface");
			mes.push("陽炎,...私も,kagerouface");
			mes.push("天照大神,ふふっ、頼りにしていますよ二人とも,dummy");
			mes.push(",…,");
			mes.push(",...こうして今年も平和が守られたのであった,dummy");
		}
		// For scene 5 the coroutine waits five seconds of scaled time, then loads the home level.
		if (RuntimeServices.EqualityOperator(scene_select, 5))
		{
			yield return new WaitForSeconds((float)5);
			Application.LoadLevel("home");
		}
		// Shows the first entry at once; later entries are shown from Update on each Fire1 press.
		if (Application.loadedLevelName == "clear")
		{
			showmessage_nonstop();
		}
		else
		{
			showmessage();
		}
	}

	public virtual void Update()
	{
		// Update keeps running while timeScale is 0, so clicks still advance the dialogue while
		// the game is paused.
		if (!Input.GetButtonDown("Fire1"))
		{
			return;
		}
		if (Application.loadedLevelName == "clear")
		{
			showmessage_nonstop();
		}
		else
		{
			showmessage();
		}
	}

	public virtual void showmessage()
	{
		// Stops scaled time and time-based movement until the queue is empty and the value is set
		// back to 1.
		Time.timeScale = 0;
		GameObject.Find("message_window").guiTexture.enabled = true;
		if (mes.length != 0)
		{
			string text = mes[0].ToString();
			// Splitting on ',' gives [speaker, text, image]. Each entry needs at least two commas,
			// or words[2] is out of range.
			string[] words = text.Split(new char[1] { ',' });
			if (GameObject.Find("message_img") != null)
			{
				GameObject.Find("message_img").guiTexture.enabled = false;
			}
			GameObject.Find("message_img").guiTexture.enabled = true;
			GameObject.Find("message_name").guiText.enabled = true;
			GameObject.Find("message_text").guiText.enabled = true;
			GameObject.Find("message_name").guiText.text = words[0];
			GameObject.Find("message_text").guiText.text = words[1];
			// An empty third field keeps the portrait already loaded; otherwise the named asset is
			// loaded from a Resources folder.
			if (words[2] != String.Empty)
			{
				GameObject.Find("message_img").guiTexture.texture = (Texture)Resources.Load(words[2]);
			}
			// Removes the entry just shown, so the next call shows the one after it.
			mes.splice(0, 1, new object[0]);
		}
		else
		{
			GameObject.Find("message_name").guiText.enabled = false;
			GameObject.Find("message_text").guiText.enabled = false;
			GameObject.Find("message_window").guiTexture.enabled = false;
			GameObject.Find("message_img").guiTexture.enabled = false;
			// Restoring time and clearing talking together is what ends the dialogue pause.
			Time.timeScale = 1;
			global.talking = 0;
		}
	}

	/// <summary>
	/// Same parsing and display as showmessage, but it never touches Time.timeScale or
	/// global.talking, so the clear level keeps running while lines advance.
	/// </summary>
	public virtual void showmessage_nonstop()
	{
		GameObject.Find("message_window").guiTexture.enabled = true;
		if (mes.length != 0)
		{
			string text = mes[0].ToString();
			string[] words = text.Split(new char[1] { ',' });
			if (GameObject.Find("message_img") != null)
			{
				GameObject.Find("message_img").guiTexture.enabled = false;
			}
			GameObject.Find("message_img").guiTexture.enabled = true;
			GameObject.Find("message_name").guiText.enabled = true;
			GameObject.Find("message_text").guiText.enabled = true;
			GameObject.Find("message_name").guiText.text = words[0];
			GameObject.Find("message_text").guiText.text = words[1];
			if (words[2] != String.Empty)
			{
				GameObject.Find("message_img").guiTexture.texture = (Texture)Resources.Load(words[2]);
			}
			mes.splice(0, 1, new object[0]);
		}
		else
		{
			GameObject.Find("message_name").guiText.enabled = false;
			GameObject.Find("message_text").guiText.enabled = false;
			GameObject.Find("message_window").guiTexture.enabled = false;
			// After the last entry the window is hidden, and the gui_inputscore2 component on main
			// is switched on to take over.
			GameObject.Find("message_img").guiTexture.enabled = false;
			((gui_inputscore2)GameObject.Find("main").GetComponent(typeof(gui_inputscore2))).enabled = true;
		}
	}

	public virtual IEnumerator showautomessage()
	{
		int i = 0;
		if (mes.length != 0 || (mes.length < 0 || !RuntimeServices.EqualityOperator(mes, null)))
		{
			// The count is taken first, so the loop runs once per entry present at the start even
			// as entries are removed.
			int messize = mes.length;
			GameObject.Find("message_window").guiTexture.enabled = true;
			print(mes.length);
			for (; i < messize; i++)
			{
				// Checked again because the shared static queue can be emptied by showmessage or
				// another instance while this coroutine waits.
				if (mes.length != 0)
				{
					gameObject.guiText.text = mes[0].ToString();
				}
				// WaitForSeconds counts scaled time, so this wait stalls while Time.timeScale is
				// 0.
				yield return new WaitForSeconds((float)messpeed);
				if (mes.length != 0)
				{
					mes.splice(0, 1, new object[0]);
				}
			}
		}
		// Clears the text and hides the window only when nothing is left in the queue.
		if (mes.length == 0)
		{
			gameObject.guiText.text = String.Empty;
			GameObject.Find("message_window").guiTexture.enabled = false;
		}
	}
}
