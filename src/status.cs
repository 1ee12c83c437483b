/*
 * Public fields only, holding stats, score and drop objects for other code to use; Start and
 * Update are empty.
 */
using UnityEngine;

public class status : MonoBehaviour {

	public string namae;
	/// <summary>
	/// lv starts at 1; the other numbers default to 0 unless set in the inspector.
	/// </summary>
	public int lv =1;
	public int mhp;
	public int hp;
	public int atk;
	public int def;
	public int exp;
	public int gold;
	public int nowpower;

	public int score;

	public GameObject drop_item1;
	public GameObject drop_item2;
	public GameObject drop_item3;
	public GameObject drop_item4;
	public GameObject drop_item5;
	public GameObject drop_score_item;
	public GameObject drop_score_item_target;

	public int rensaflg;



	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
	
	}
}
