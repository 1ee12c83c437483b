/*
 * Pulses the scene-wide halo strength every frame; because Time.time is multiplied by 6, one full
 * cycle takes about 1.05 seconds.
 */
using UnityEngine;
	
[System.Serializable]
public class haloscale : MonoBehaviour
{

	public haloscale ()
	{
	}

	//スタートイベント
	public virtual void Start ()
	{
	}

	public virtual void Update ()
	{
		float value;
		//sinは-1から1なので0.4 - 0.6の間で揺れる
		value = 0.1f * Mathf.Sin(Time.time * 6) + 0.5f;
		RenderSettings.haloStrength = value;
	}

	public virtual void Main ()
	{
	}
}
