/*
 * Draws a ten-row score ranking with Unity's immediate-mode GUI and adds a button that loads the
 * "title" scene. Each row's name and score come from php.getname and php.getscore at indices 0 to
 * 9. Every label's x position is shifted by xposi. gui_title shows this screen by enabling this
 * component on the "main" object. OnGUI reads both lists with no check, so each must hold at least
 * ten entries that cast to string whenever this component is enabled.
 */
using UnityEngine;
	
[System.Serializable]
public class gui_ranking : MonoBehaviour
{
	
	public GUIStyle style;
	//1位表示用のx座標
	public int xposi ;
	

	
	public gui_ranking ()
	{
		// With the default of 50, the rank, name and score columns start at x 100, 180 and 340; a
		// value set in the Inspector replaces it.
		xposi = 50;
	}

	//スタートイベント
	public virtual void Start ()
	{
	}

	public virtual void Update ()
	{
	}
	
	/// <summary>
	/// Unity can call OnGUI more than once per frame, so the rows are read again from php on every
	/// call and show list changes at once.
	/// </summary>
	public virtual void OnGUI ()
	{
		string name2;
		string score2;
		name2 = ((string)php.getname[0]);
		score2 = ((string)php.getscore[0]);
		// The box keeps its fixed position and does not move with xposi.
		GUI.Box(new Rect(110f, 50f, 800f, 600f), "スコアランキング");
		// Rows step 50 pixels down, so 1st place is at y 90 and 10th place at y 540.
		GUI.Label(new Rect(xposi + 50f, 90f, 300f, 300f), "1位", style);
		GUI.Label(new Rect(xposi + 130f, 90f, 300f, 300f), name2, style);
		GUI.Label(new Rect(xposi + 290f, 90f, 300f, 300f), score2, style);
		
		name2 = ((string)php.getname[1]);
		score2 = ((string)php.getscore[1]);
		GUI.Label(new Rect(xposi + 50f, 140f, 300f, 300f), "2位", style);
		GUI.Label(new Rect(xposi + 130f, 140f, 300f, 300f), name2, style);
		GUI.Label(new Rect(xposi + 290f, 140f, 300f, 300f), score2, style);
		
		name2 = ((string)php.getname[2]);
		score2 = ((string)php.getscore[2]);
		GUI.Label(new Rect(xposi + 50f, 190f, 300f, 300f), "3位", style);
		GUI.Label(new Rect(xposi + 130f, 190f, 300f, 300f), name2, style);
		GUI.Label(new Rect(xposi + 290f, 190f, 300f, 300f), score2, style);
		
		name2 = ((string)php.getname[3]);
		score2 = ((string)php.getscore[3]);
		GUI.Label(new Rect(xposi + 50f, 240f, 300f, 300f), "4位", style);
		GUI.Label(new Rect(xposi + 130f, 240f, 300f, 300f), name2, style);
		GUI.Label(new Rect(xposi + 290f, 240f, 300f, 300f), score2, style);
		
		name2 = ((string)php.getname[4]);
		score2 = ((string)php.getscore[4]);
		GUI.Label(new Rect(xposi + 50f, 290f, 300f, 300f), "5位", style);
		GUI.Label(new Rect(xposi + 130f, 290f, 300f, 300f), name2, style);
		GUI.Label(new Rect(xposi + 290f, 290f, 300f, 300f), score2, style);
		
		name2 = ((string)php.getname[5]);
		score2 = ((string)php.getscore[5]);
		GUI.Label(new Rect(xposi + 50f, 340f, 300f, 300f), "6位", style);
		GUI.Label(new Rect(xposi + 130f, 340f, 300f, 300f), name2, style);
		GUI.Label(new Rect(xposi + 290f, 340f, 300f, 300f), score2, style);
		
		name2 = ((string)php.getname[6]);
		score2 = ((string)php.getscore[6]);
		GUI.Label(new Rect(xposi + 50f, 390f, 300f, 300f), "7位", style);
		GUI.Label(new Rect(xposi + 130f, 390f, 300f, 300f), name2, style);
		GUI.Label(new Rect(xposi + 290f, 390f, 300f, 300f), score2, style);
		
		name2 = ((string)php.getname[7]);
		score2 = ((string)php.getscore[7]);
		GUI.Label(new Rect(xposi + 50f, 440f, 300f, 300f), "8位", style);
		GUI.Label(new Rect(xposi + 130f, 440f, 300f, 300f), name2, style);
		GUI.Label(new Rect(xposi + 290f, 440f, 300f, 300f), score2, style);
		
		name2 = ((string)php.getname[8]);
		score2 = ((string)php.getscore[8]);
		GUI.Label(new Rect(xposi + 50f, 490f, 300f, 300f), "9位", style);
		GUI.Label(new Rect(xposi + 130f, 490f, 300f, 300f), name2, style);
		GUI.Label(new Rect(xposi + 290f, 490f, 300f, 300f), score2, style);
		
		name2 = ((string)php.getname[9]);
		score2 = ((string)php.getscore[9]);
		GUI.Label(new Rect(xposi + 50f, 540f, 300f, 300f), "10位", style);
		GUI.Label(new Rect(xposi + 130f, 540f, 300f, 300f), name2, style);
		GUI.Label(new Rect(xposi + 290f, 540f, 300f, 300f), score2, style);
		
		// LoadLevel replaces the current scene, so this screen goes away with it.
		if(GUI.Button(new Rect(400f, 685f, 120f, 50f), "タイトルへ戻る"))
		{
			Application.LoadLevel("title");
		}

	}

	public virtual void Main ()
	{
		style.fontSize = 18;
		style.normal.textColor = new Color(255f, 255f, 255f);
	}
}
