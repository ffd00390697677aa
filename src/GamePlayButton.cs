/*
 * Handles the in-game buttons for pause, resume, replay, returning to the menu and moving to the
 * next animal. Each plays the click sound and acts after a short coroutine delay. Pausing sets
 * Time.timeScale to 0, so resume, replay and the menu paths set it back to 1.
 */
using UnityEngine;
using System.Collections;
using GameMaster;

public class GamePlayButton : MonoBehaviour {
	public GameObject		paused;
	
	public void Buble(GameObject obj){
		obj.SetActive(true);
		StartCoroutine(_buble(obj));
	}

	IEnumerator _buble(GameObject obj){
		yield return new WaitForSeconds(0.35f);
		obj.SetActive(false);
	}
	
	public void image(GameObject obj){
		obj.SetActive(false);
		StartCoroutine(_image(obj));
	}
	
	IEnumerator _image(GameObject obj){
		yield return new WaitForSeconds(0.35f);
		obj.SetActive(true);
	}
	
	public void Next(){
		playSfx();
		StartCoroutine(_Next());
	}
	
	IEnumerator _Next(){
		yield return new WaitForSeconds(0.25f);
		int jml = 0;
		bool next = false;
		// On the last animal, the next habitat opens only when all six score keys for this habitat
		// and language hold a positive value; otherwise, or after the last habitat, play returns
		// to the menu.
		if(GameMaster.GameMaster.indexhewan == GameMaster.GameMaster.maxindex){
			if(GameMaster.GameMaster.indexHabitat < 2){
				for(int i = 0; i < 6; i++){
					if(PlayerPrefs.GetInt(GameMaster.GameMaster.bahasa  + GameMaster.GameMaster.habitat[GameMaster.GameMaster.indexHabitat] + i)  >  0){
						jml++;
					}
				}
				if(jml == 6){
					GameMaster.GameMaster.indexHabitat++;
					GameMaster.GameMaster.indexhewan = 0;
					next = true;
				}
			}else{
				Menu();
			}
		}else{
			GameMaster.GameMaster.indexhewan++;
			next = true;
		}
		if(next){
			playSfx();
			// Reloading the current scene makes GameplaySetting.Awake rebuild the level for the
			// new indexes.
			Application.LoadLevel(Application.loadedLevel);
		}else{
			Menu();
		}
	}
	
	public void Replay(){
		playSfx();
		// timeScale must be 1 before the wait, because WaitForSeconds runs on scaled time and
		// never finishes while the scale is 0.
		Time.timeScale 	= 1f;
		StartCoroutine(_Replay());
	}
	
	IEnumerator _Replay(){
		yield return new WaitForSeconds(0.25f);
		Application.LoadLevel(Application.loadedLevel);
	}
	
	public void BackMenu(){
		playSfx();
		StartCoroutine(_BackMenu());
	}
	
	IEnumerator _BackMenu(){
		Time.timeScale 	= 1f;
		yield return new WaitForSeconds(0.25f);
		Menu();
	}
	
	public void Menu(){
		GameMaster.GameMaster.sudahloading = true;
		Time.timeScale 	= 1f;
		Application.LoadLevel("Menu");
	}
	
	public void Pause(){
		playSfx();
		StartCoroutine(_Pause());
	}
	
	IEnumerator _Pause(){
		yield return new WaitForSeconds(0.25f);
		// The scale drops to 0 only after the delay, since the wait itself needs time to advance.
		Time.timeScale 	= 0f;
		paused.SetActive(true);
		GameMaster.GameMaster.status 	= GameMaster.GameMaster.GameStatus.pause;
	}
	
	public void Play(){
		playSfx();
		StartCoroutine(_Play());
	}
	
	IEnumerator _Play(){
		Time.timeScale           = 1f;
		yield return new WaitForSeconds(0.35f);
		paused.SetActive(false);
		GameMaster.GameMaster.status 	= GameMaster.GameMaster.GameStatus.playing;
	}
	
	private void playSfx(){
		if(PlayerPrefs.GetInt("sfx") == 0){
			GameObject.FindGameObjectWithTag("sfx").GetComponent<AudioSource>().Play();
		}
	}
}
