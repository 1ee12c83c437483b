/*
 * Moves an enemy each frame according to the integer pattern: spinning, swaying or orbiting around
 * an anchor, chasing or wandering, bobbing, backing away, or hopping and fading on a timer. Main
 * places the anchor firstpos at the start position, and patterns 1, 2, 8 and 9 compute positions
 * from it. Patterns 3 and 4 switch into each other by distance, and the wait coroutine spaces the
 * timed actions of 11 to 13 by waittimer seconds.
 */
using System.Collections;
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class move_pattern : MonoBehaviour
{

 /// <summary>
 /// 1 while wait runs; patterns 11 to 13 act only when it is 0.
 /// </summary>
 int waitflg;
 public int waittimer = 3;
 public int pattern;//0指定した軸上を回転　1左右か前後　2指定してない軸上を回転　3敵プレーヤーを機械追跡 4敵プレイヤーを機械追跡後、ランダムな一定方向へ移動してまた追跡

			
 public string axis = "x";
 /// <summary>
 /// Units vary by pattern: degrees per second for 0, radians per second of orbit for 2, units per
 /// second forward for 3, 4, 7, 8 and 11.
 /// </summary>
 public int speed =2;
 public int power = 150;
 public float Rx = 0.15f;
 public float Ry = 0.15f;
 public float Rz = 0.15f;
 public float speedX = 3;
 public float speedY = 3;
 public float speedZ = 3;


 public object X;
 public object Y;
 public object Z;

 public int distance = 10; //追跡距離 敵が接近すると追跡を開始します	

				
 public float radius = 0.15f;
 public float angle;


 public float ty;

				
 /// <summary>
 /// Frame counter shared by patterns 4 to 6, so wander turns depend on frame rate.
 /// </summary>
 int waitcount=0;

 GameObject firstpos;
 int randnum;
 
public GameObject target;



	
				//start

 public virtual void Start ()
 {



 }
 //update

 public virtual void Update ()
 {
		
	// Branches run in order within one frame, so 3 switching to 4 runs pattern 4 the same frame,
	// while 4 switching to 3 waits a frame.
	if (pattern == 0) {
		// Rotate takes degrees, so speed 2 turns two degrees per second, a full turn in 180 s.
		if (axis == "x") {transform.Rotate((speed * Time.deltaTime), 0 * Time.deltaTime, 0 * Time.deltaTime);}
		if (axis == "y") {transform.Rotate(0 * Time.deltaTime, (speed * Time.deltaTime), 0 * Time.deltaTime);}
		if (axis == "z") {transform.Rotate(0 * Time.deltaTime, 0 * Time.deltaTime, (speed * Time.deltaTime));}
	}
		
	if (pattern == 1) {
		if (axis == "x") {
			// Rx 0.15 and speedX 3 sway x within 0.15 of the anchor, one cycle every 2π/3, about
			// 2.09 s.
			X = firstpos.transform.position.x + Rx * Mathf.Sin (Time.time * speedX);
			Y = firstpos.transform.position.y;
			Z = firstpos.transform.position.z;
		}
		
		if (axis == "y") {
			X = firstpos.transform.position.x;
			Y = firstpos.transform.position.y + Ry * Mathf.Sin (Time.time * speedY);
			Z = firstpos.transform.position.z;
		}
		
		if (axis == "z") {
			X = firstpos.transform.position.x;
			Y = firstpos.transform.position.y;
			Z = firstpos.transform.position.z + Rz * Mathf.Sin (Time.time * speedZ);
		}

		gameObject.transform.position = new Vector3 (RuntimeServices.UnboxSingle(X), RuntimeServices.UnboxSingle(Y), RuntimeServices.UnboxSingle(Z));
}
		
	if (pattern == 2) {
		if (target == null) {
			if (axis == "x") {
				// Circles the anchor in the XZ plane; with radius 0.15 and speed 2, one lap takes
				// π, about 3.14 s.
				transform.position = new Vector3 (firstpos.transform.position.x + Mathf.Cos (angle) * radius, 
	                                      firstpos.transform.position.y, firstpos.transform.position.z + Mathf.Sin (angle) * radius);
				// angle is in radians and grows by speed per second.
				angle = angle + speed * Time.deltaTime;
			}
			
			if (axis == "y") {
				transform.position = new Vector3 (firstpos.transform.position.x, firstpos.transform.position.y + Mathf.Cos (angle) * radius, 
				                              firstpos.transform.position.z + Mathf.Sin (angle) * radius);
				angle = angle + speed * Time.deltaTime;
			}
			
			if (axis == "z") {
				transform.position = new Vector3 (firstpos.transform.position.x + Mathf.Cos (angle) * radius, 
				                              firstpos.transform.position.y + Mathf.Sin (angle) * radius, firstpos.transform.position.z);
				angle = angle + speed * Time.deltaTime;
			}
		}
		
		if (target != null) {
			if (axis == "x") {
				transform.position = new Vector3 (firstpos.transform.position.x + Mathf.Cos (angle) * radius, 
				                              firstpos.transform.position.y, firstpos.transform.position.z + Mathf.Sin (angle) * radius);
				angle = angle + speed * Time.deltaTime;
			}
			
			if (axis == "y") {
				transform.position = new Vector3 (firstpos.transform.position.x, firstpos.transform.position.y + Mathf.Cos (angle) * radius, 
	                                      firstpos.transform.position.z + Mathf.Sin (angle) * radius);
		angle = angle + speed * Time.deltaTime;
	}

	if (axis == "z") {
		transform.position = new Vector3 (firstpos.transform.position.x + Mathf.Cos (angle) * radius, 
		                              firstpos.transform.position.y + Mathf.Sin (angle) * radius, firstpos.transform.position.z);
		angle = angle + speed * Time.deltaTime;
	}
	}}
	
	// A target's bool test is false for null or a destroyed object, so this pattern idles without
	// one.
	if (pattern == 3 && (target)) {
		// Pursues while at least distance away; once closer it switches to pattern 4 and wanders.
		if (distance <= Vector3.Distance (transform.position, target.transform.position)) {
			transform.rotation = Quaternion.Slerp (transform.rotation, 
		                                       Quaternion.LookRotation (target.transform.position - transform.position), Time.deltaTime * 5);
			// Moves along its current facing, which the Slerp above turns toward target by a
			// factor of deltaTime × 5 each frame, so the path curves in.
			transform.position = transform.position + transform.forward * Time.deltaTime * speed;
		} else {
			pattern = 4;
		}
	}
	
	
	
	if (pattern == 4) {
		transform.position = transform.position + transform.forward * Time.deltaTime * speed;
		
		// Counts frames from 0: the first turn comes on the 202nd frame, then every 201 frames,
		// about 3.35 s at 60 fps.
		if (waitcount > 200) {
			randmove();
			waitcount = 0;
		}
		waitcount = waitcount + 1;
		
		if (target) {
		if (distance <= Vector3.Distance (transform.position, target.transform.position)) {
			pattern = 3;
		}
		}
	}


	 if (pattern == 5) {
	
			
			transform.position = transform.position + transform.forward * Time.deltaTime * 1;
			
			if (waitcount > 200) {
				randmove();
				waitcount = 0;
			}
			waitcount = waitcount + 1;
		}
		
		if (pattern == 6) {
		
			
			transform.position = transform.position + transform.forward * Time.deltaTime * 0.2f;
			
			if (waitcount > 200) {
				randmove();
				waitcount = 0;
			}
			waitcount = waitcount + 1;
		}

		
		if (pattern == 7) {
		
				// Patterns 7, 8, 9, 11 and 14 read target.transform without a check, so they need
				// target assigned.
				transform.rotation = Quaternion.Slerp (transform.rotation, 
				                                       Quaternion.LookRotation (target.transform.position - transform.position), Time.deltaTime * 5);
				transform.position = transform.position + transform.forward * Time.deltaTime * speed;
		
		}

		if (pattern == 8) {
			
			// Overwrites speedY and Ry each frame, so the bob is fixed at 0.05 with a 2.09 s
			// period whatever the inspector holds.
			speedY = 3;
			Ry = 0.05f;
			
			X = firstpos.transform.position.x;
			Y = firstpos.transform.position.y + Ry * Mathf.Sin (Time.time * speedY);
			Z = firstpos.transform.position.z;
			
			{
				var position = gameObject.transform.position;
				// Only Y is used: height is pinned to the anchor's bobbing height each frame,
				// undoing any climb from the forward move below.
				position.y = RuntimeServices.UnboxSingle(Y);
				gameObject.transform.position = position;
			}
			
			
			transform.rotation = Quaternion.Slerp (transform.rotation, 
			                                       Quaternion.LookRotation (target.transform.position - transform.position), Time.deltaTime * 5);
			transform.position = transform.position + transform.forward * Time.deltaTime * speed;
		}
		if (pattern == 9) {
			
			speedY = 3;
			Ry = 0.05f;
			
			X = firstpos.transform.position.x;
			Y = firstpos.transform.position.y + Ry * Mathf.Sin (Time.time * speedY);
			Z = firstpos.transform.position.z;


		{
			var position = gameObject.transform.position;
			position.y = RuntimeServices.UnboxSingle(Y);
			gameObject.transform.position = position;
		}
		
			
			transform.rotation = Quaternion.Slerp (transform.rotation, 
			                                       Quaternion.LookRotation (target.transform.position - transform.position), Time.deltaTime * 5);
		}
		if (pattern == 10) {
			// Translate works in local space, so this backs away along the object's own facing.
			transform.Translate (Vector3.forward * -3 * Time.deltaTime);
		}
		
		
		
		if (pattern == 11) {
			transform.rotation = Quaternion.Slerp (transform.rotation, 
			                                       Quaternion.LookRotation (target.transform.position - transform.position), Time.deltaTime * 5);
			transform.position = transform.position + transform.forward * Time.deltaTime * speed;
		
		
			if (waitflg == 0) {
				// wait sets waitflg before its first yield, which runs inside StartCoroutine, so
				// the force is added once per waittimer seconds.
				StartCoroutine_Auto(wait ());
				gameObject.rigidbody.AddForce(0,700,0);
		}
}
		
		
		if (pattern == 12) {
			if (waitflg == 0) {
				StartCoroutine_Auto(wait ());

				// Calls this class's own fadeinout_obj, a plain method, not effect_pattern's
				// coroutine of the same name.
				fadeinout_obj(gameObject);


				}
			}

		if (pattern == 13) {
			if (waitflg == 0) {
				StartCoroutine_Auto(wait ());

				fadeinout_obj(gameObject);
				randmove();
			
			}
		}



if (pattern == 14) {
	transform.rotation = Quaternion.Slerp (transform.rotation, 
	                                       Quaternion.LookRotation (target.transform.position - transform.position), Time.deltaTime * 5);
}









	 }
			
	public virtual void fadeinout_obj(GameObject gobj)
	{
		iTween.FadeTo (gobj, 0, 1);
		iTween.FadeFrom (gobj, new Hash(){{"alpha", 1},{"time", 2},{"delay", 4}});
	}

	public virtual IEnumerator wait ()
	{
		waitflg = 1;
		yield return new WaitForSeconds(waittimer);
		waitflg = 0;
}
	
	public virtual void shot_target ()
	{

		//curpos - targetpos = diff

		var z = Vector3.Normalize(gameObject.transform.position - target.transform.position).normalized;
		// The direction runs from target to this object, so velocity carries it away from target
		// at power units per second, 150 by default.
		gameObject.rigidbody.velocity = z * power;


	}



	//ランダム回転
	public virtual void randmove ()
	{

		// The int overload excludes the maximum, giving 0 to 359 degrees; iTween turns to that yaw
		// over 4 s after 0.3 s.
		int randnum = UnityEngine.Random.Range(0,360);
		iTween.RotateTo(gameObject, new Hash(){{"y", randnum},{"time", 4},{"delay", 0.3f}});

	}
	
		public virtual void Main()
	{
		// A still object at the start position, so sway and orbit are computed around where the
		// object began.
		firstpos = new GameObject("firstpos");
		firstpos.transform.position = transform.position;

		// Re-finds by name when a target is assigned.
		if (target) {target = GameObject.Find(target.name);}

	}
	}
