/*
 * Draws the title menu inside a box placed by xposi and yposi and sized by xsize and ysize. Its
 * buttons load "stage1", quit the application, or switch the "main" object from this component to
 * gui_ranking without changing scene.
 */
using UnityEngine;
	
[System.Serializable]
public class gui_title : MonoBehaviour
{
	public int xposi ;
	public int yposi ;
	public int xsize ;
	public int ysize ;
	public GUIStyle style;

	public gui_title ()
	{
		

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
		GUI.Box(new Rect(xposi, yposi, xsize, ysize), "体験版です");
		
		// The buttons sit 100 pixels apart, which leaves a 20-pixel gap between them.
		if(GUI.Button(new Rect(xposi + 20f, yposi + 20f, 430f, 80f), "ゲームを始める"))
		{
			Application.LoadLevel("stage1");
		}
		
		if(GUI.Button(new Rect(xposi + 20f, yposi + 120f, 430f, 80f), "ランキングを見る"))
		{

			(((gui_title)(GameObject.Find("main").GetComponent(typeof(gui_title))))).enabled = false;
			(((gui_ranking)(GameObject.Find("main").GetComponent(typeof(gui_ranking))))).enabled = true;
		}
		
		if(GUI.Button(new Rect(xposi + 20f, yposi + 220f, 430f, 80f), "ゲームを終了する"))
		{
			Application.Quit();
		}
	}

	public virtual void Main ()
	{
		style.fontSize = 18;
		style.normal.textColor = new Color(255f, 255f, 255f);
	}

}
