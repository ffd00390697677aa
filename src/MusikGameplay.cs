/*
 * Plays the current habitat's background clip on load unless the saved "bgm" setting is 1.
 */
using UnityEngine;
using GameMaster;

public class MusikGameplay : MonoBehaviour {
	public AudioSource sfx;
	public AudioSource bgm;
	public AudioClip[] bg;

	void Awake () {
		if(PlayerPrefs.GetInt("bgm")==0)
		{
			bgm.clip = bg[GameMaster.GameMaster.indexHabitat];
			bgm.Play();
		}
	}

	void Update () {
	
	}
}
