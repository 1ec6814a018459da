/*
 * Plays one clip at a time through the AudioSource on the same object: each method swaps in its
 * clip and restarts playback, which cuts off whatever was playing. The source is fetched in Start,
 * so calls made before Start throw.
 */
using UnityEngine;

public class soundManager : MonoBehaviour {
	private AudioSource audioElement;
	public AudioClip errorSound;
	public AudioClip rightSound;

	public AudioClip matchSound;
	public AudioClip win;
	public AudioClip lost;
	// Use this for initialization
	void Start () {
		audioElement = this.gameObject.GetComponent<AudioSource> ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void playRight(){
		audioElement.clip = rightSound;
		audioElement.Play ();
	}

	/// <summary>
	/// Plays matchSound; rightSound is played only by playRight.
	/// </summary>
	public void playCorrect(){
		audioElement.clip = matchSound;
		audioElement.Play ();
	}

	public void playError(){
		audioElement.clip = errorSound;
		audioElement.Play ();
	}
	public void winSoundPlay(){
		audioElement.clip = win;
		audioElement.Play ();
	}

	public void lostSoundPlay(){
		audioElement.clip = lost;
		audioElement.Play ();
	}
}
