/*
 * Plays one of four sound clips, picked at random when the component starts, through an
 * AudioSource added to its own game object.
 */
using UnityEngine;

public class soundtest : MonoBehaviour {
    
	/// <summary>
	/// Static, so clip and source references are shared by all instances; a later instance that
	/// draws the same number replaces them.
	/// </summary>
	public static AudioClip audio1;
	public static AudioSource audioSourceaudio1;
	public static AudioClip audio2;
	public static AudioSource audioSourceaudio2;
	public static AudioClip audio3;
	public static AudioSource audioSourceaudio3;
	public static AudioClip audio4;
	public static AudioSource audioSourceaudio4;
	public int rand;
	public void Start () {
	// Integer Random.Range excludes the upper bound, so rand is 0, 1, 2 or 3 and exactly one
	// branch below runs.
	rand = Random.Range(0,4);
	if(rand == 0){
        audioSourceaudio1 = gameObject.AddComponent(typeof(AudioSource)) as AudioSource; 
        audio1 = Resources.Load("sound/072") as AudioClip;
        audioSourceaudio1.clip = audio1;
        audioSourceaudio1.Play();
	}
	if(rand == 1){
        audioSourceaudio2 = gameObject.AddComponent(typeof(AudioSource)) as AudioSource; 
        audio2 = Resources.Load("sound/111") as AudioClip;
        audioSourceaudio2.clip = audio2;
        audioSourceaudio2.Play();
	}
	if(rand == 2){
        audioSourceaudio3 = gameObject.AddComponent(typeof(AudioSource)) as AudioSource; 
        audio3 = Resources.Load("sound/122") as AudioClip;
        audioSourceaudio3.clip = audio3;
        audioSourceaudio3.Play();
	}
	if(rand == 3){
        audioSourceaudio4 = gameObject.AddComponent(typeof(AudioSource)) as AudioSource; 
        audio4 = Resources.Load("sound/080") as AudioClip;
        audioSourceaudio4.clip = audio4;
        audioSourceaudio4.Play();
	}
	}
	
	// Update is called once per frame
	public void Update () {
	}
}
