/*
 * Shows the score ranking with a name field and a send button, but only while the static guiflg is
 * 1 and php.getscore is not null. Sending copies the typed name into php.inputname and runs
 * php.post as a coroutine on the php component of the "main" object. clear_menu_gui and
 * gameover_menu_gui each draw a results box whose button loads scene index 0.
 */
using UnityEngine;
	
[System.Serializable]
public class guimenu : MonoBehaviour
{
	/// <summary>
	/// Holds the typed name between OnGUI calls; GUI.TextField returns the edited text on each
	/// call, so it has to be stored back here or the input is lost.
	/// </summary>
	public string stringToEdit;
	public GUIStyle style;
	[System.NonSerialized]
	public static int guiflg ;
	
	static guimenu ()
	{
		//初期化判定
		guiflg = 0;
	}

	public guimenu ()
	{
		stringToEdit = string.Empty;
	}

	//スタートイベント
	public virtual void Start ()
	{
	}

	public virtual void Update ()
	{
	}

	public virtual void OnGUI ()
	{
		// Only getscore is checked for null, but getname is also read at indices 0 to 9, so both
		// lists need ten entries before guiflg becomes 1.
		if((guiflg == 1) && (php.getscore != null))
		{
			ranking_menu_gui();
		}
	}

	
	public  virtual void clear_menu_gui ()
	{
		//背景部
		GUI.Box(new Rect(10f, 10f, 800f, 600f), "結果報告");

		if(GUI.Button(new Rect(30f, 550f, 80f, 20f), "次のステージへ進む"))
		{
			// Index 0 is the first scene in the build settings.
			Application.LoadLevel(0);
		}
	}


	public virtual void gameover_menu_gui ()
	{
		//背景部
		GUI.Box(new Rect(10f, 10f, 800f, 600f), "結果報告");
		
		if(GUI.Button(new Rect(30f, 550f, 80f, 20f), "タイトルへ"))
		{
			Application.LoadLevel(0);
		}
	}


	
	/// <summary>
	/// Draws the same rows as gui_ranking but with no xposi offset: labels sit at x 50, 130 and
	/// 290, and rows run from y 90 to y 540 in 50-pixel steps.
	/// </summary>
	public virtual void ranking_menu_gui ()
	{
		//背景部
		string name2;
		string score2;
		name2 = ((string)php.getname[0]);
		score2 = ((string)php.getscore[0]);
		GUI.Box(new Rect(110f, 50f, 800f, 600f), "スコアランキング");
		GUI.Label(new Rect(50f, 90f, 300f, 300f), "1位", style);
		GUI.Label(new Rect(130f, 90f, 300f, 300f), name2, style);
		GUI.Label(new Rect(290f, 90f, 300f, 300f), score2, style);
		
		name2 = ((string)php.getname[1]);
		score2 = ((string)php.getscore[1]);
		GUI.Label(new Rect(50f, 140f, 300f, 300f), "2位", style);
		GUI.Label(new Rect(130f, 140f, 300f, 300f), name2, style);
		GUI.Label(new Rect(290f, 140f, 300f, 300f), score2, style);
		
		name2 = ((string)php.getname[2]);
		score2 = ((string)php.getscore[2]);
		GUI.Label(new Rect(50f, 190f, 300f, 300f), "3位", style);
		GUI.Label(new Rect(130f, 190f, 300f, 300f), name2, style);
		GUI.Label(new Rect(290f, 190f, 300f, 300f), score2, style);
		
		name2 = ((string)php.getname[3]);
		score2 = ((string)php.getscore[3]);
		GUI.Label(new Rect(50f, 240f, 300f, 300f), "4位", style);
		GUI.Label(new Rect(130f, 240f, 300f, 300f), name2, style);
		GUI.Label(new Rect(290f, 240f, 300f, 300f), score2, style);
		
		name2 = ((string)php.getname[4]);
		score2 = ((string)php.getscore[4]);
		GUI.Label(new Rect(50f, 290f, 300f, 300f), "5位", style);
		GUI.Label(new Rect(130f, 290f, 300f, 300f), name2, style);
		GUI.Label(new Rect(290f, 290f, 300f, 300f), score2, style);
		
		name2 = ((string)php.getname[5]);
		score2 = ((string)php.getscore[5]);
		GUI.Label(new Rect(50f, 340f, 300f, 300f), "6位", style);
		GUI.Label(new Rect(130f, 340f, 300f, 300f), name2, style);
		GUI.Label(new Rect(290f, 340f, 300f, 300f), score2, style);
		
		name2 = ((string)php.getname[6]);
		score2 = ((string)php.getscore[6]);
		GUI.Label(new Rect(50f, 390f, 300f, 300f), "7位", style);
		GUI.Label(new Rect(130f, 390f, 300f, 300f), name2, style);
		GUI.Label(new Rect(290f, 390f, 300f, 300f), score2, style);
		
		name2 = ((string)php.getname[7]);
		score2 = ((string)php.getscore[7]);
		GUI.Label(new Rect(50f, 440f, 300f, 300f), "8位", style);
		GUI.Label(new Rect(130f, 440f, 300f, 300f), name2, style);
		GUI.Label(new Rect(290f, 440f, 300f, 300f), score2, style);
		
		name2 = ((string)php.getname[8]);
		score2 = ((string)php.getscore[8]);
		GUI.Label(new Rect(50f, 490f, 300f, 300f), "9位", style);
		GUI.Label(new Rect(130f, 490f, 300f, 300f), name2, style);
		GUI.Label(new Rect(290f, 490f, 300f, 300f), score2, style);
		
		name2 = ((string)php.getname[9]);
		score2 = ((string)php.getscore[9]);
		GUI.Label(new Rect(50f, 540f, 300f, 300f), "10位", style);
		GUI.Label(new Rect(130f, 540f, 300f, 300f), name2, style);
		GUI.Label(new Rect(290f, 540f, 300f, 300f), score2, style);
		
			GUI.Label(new Rect(300f, 650f, 300f, 300f), "名前登録", style);
			//入力フィールド
			stringToEdit = GUI.TextField(new Rect(400f, 650f, 200f, 20f), stringToEdit, 25);
			//スコア登録ボタン
			if(GUI.Button(new Rect(620f, 635f, 120f, 50f), "スコア送信"))
			{
				// Assigned before the coroutine starts, so the name is already in place when post
				// begins.
				php.inputname = stringToEdit;
				// This guimenu runs the coroutine, so it stops if this object is destroyed or
				// deactivated.
				StartCoroutine((((php)(GameObject.Find("main").GetComponent(typeof(php))))).post());
			}
		
		if(GUI.Button(new Rect(400f, 685f, 120f, 50f), "タイトルへ戻る"))
		{
		}
		
	}
	

	public virtual void Main ()
	{
		style.fontSize = 18;
		style.normal.textColor = new Color(255f, 255f, 255f);
	}
}
