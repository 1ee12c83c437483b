/*
 * Counts settime seconds down, pausing while global.talking is nonzero, and sets global.timeout to
 * 1 once it runs out; reset restarts it.
 */
using UnityEngine;

public class timer : MonoBehaviour {

	public float settime = 20;
	public float lasttime;
	public void Start () {
		reset ();
	}
	
	public void reset() {
		global.timeout = 0;
		lasttime = settime;
	}

	public void Update () {
		if (global.talking == 0) {
			lasttime -= Time.deltaTime;
		
			if (lasttime <= 0)
				global.timeout = 1;
		}
	}
}
