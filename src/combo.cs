/*
 * Tracks hit combos with a decaying timer: each trigger entry refills cd and lengthens the chain,
 * and Update drops the chain back to zero once cd runs out.
 */
using System;
using UnityEngine;


[Serializable]
public class combo : MonoBehaviour
{
	/// <summary>
	/// Static, so every combo instance shares one timer.
	/// </summary>
	[NonSerialized]
public static float cd;
public int chain;
public float ctime = 0.5f;
public GameObject clabel;
	
	
	
	//start

 public virtual void Start ()
 {
	cd = 0;
	chain = 0;

 }
 //update

 public virtual void Update ()
 {

	if (0 < cd) {
		// With ctime 0.5, a full cd of 1 empties in 2 s.
		cd = cd - Time.deltaTime * ctime;
	} else {
		chain = 0;
		clabel.guiText.text = "0";
	}
 }
	
 public virtual void ApplyCombo ()
 {
		cd = cd + 1;
		
		if (0 < cd) {
			chain = chain + 1;
			if (1 < chain) {clabel.guiText.text = (chain - 1) + (" combo");}
			if (1 < cd ) {cd = 1;}
		}
		
	}
	//衝突処理
 public virtual void OnCollisionEnter (Collision collision)
 {
	
 }
	
	//衝突処理
 public virtual void OnControllerColliderHit (ControllerColliderHit hit)
 {
	
 }
	
	//衝突処理
 public virtual void OnTriggerEnter (Collider other)
 {

	GetComponent("combo").SendMessage("ApplyCombo");


 }
	
	
	
		public virtual void Main()
	{
	}
	}
