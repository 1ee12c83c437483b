/*
 * Draws the score-entry screen with OnGUI on each GUI event: a name field capped at 25 characters,
 * a send button that passes the name to php and starts its post coroutine on "main", a
 * confirmation label, and a button back to the "title" scene.
 */
using System;
using UnityEngine;



[Serializable]
public class gui_inputscore : MonoBehaviour
{
public string stringToEdit = string.Empty;

public GUIStyle style;
public int xposi;
public int yposi;
public int flg;
	
	//start

 public virtual void Start ()
 {

 }
 //update

 public virtual void Update ()
 {

 }
 public virtual void OnGUI ()
 {

		//名前入力
		GUI.Label(new Rect(xposi, yposi - 10, 300, 300), "名前登録", style);
		stringToEdit = GUI.TextField (new Rect(xposi + 100, yposi - 20, 200, 40), stringToEdit, 25);
		
		
		//名前送信ボタン
		// flg lets the score be sent once.
		if (GUI.Button(new Rect(xposi + 320, yposi - 25, 120, 50), "スコア送信") && flg == 0)
		{
			php.inputname = stringToEdit;
			StartCoroutine(GameObject.Find("main").GetComponent<php>().post());
			flg = 1;
		}
		
		if (flg==1){
			GUI.Label(new Rect(xposi + 130, yposi + 22, 300, 300), "登録が完了しました", style);
		}
		
		
		if (GUI.Button(new Rect(370, 260, 300, 50), "タイトルへ戻る"))
		{
			Application.LoadLevel("title");

		}
	}

		public virtual void Main()
	{
		style.fontSize = 18;
		style.normal.textColor = new Color(255,255,255);
	}
	}
