/*
 * Drives the player object. At start it picks the animal sprite for the current habitat, language
 * and animal, and each frame it sets horizontal velocity from the shared Masukan.arah input. On
 * trigger contact it judges falling items: letters tagged soal fill matching slots of
 * GameMaster.jawaban or cost one health, while items tagged makanan heal when they match the
 * animal's food code and drop health to zero otherwise. All of this progress lives in GameMaster's
 * static fields, which GameplaySetting reads every frame to decide clear or fail.
 */
using UnityEngine;
using GameMaster;

public class Control : MonoBehaviour {
	private Rigidbody2D 		body;
	private bool				kanan, kiri;
	public int					speed;
	public Sprite[]				darat,
								air,
								udara;
	

	// Use this for initialization
	void Start () {
		// The UI* map (bahasa 0) or the UE* map turns the play-order index into an array slot, the
		// same lookup GameplaySetting.Awake uses for the answer word, so sprite and word stay
		// paired. For example, habitat 0, bahasa 0 and indexhewan 0 give UIdarat[0] = 4, so
		// darat[4] is used.
		if(GameMaster.GameMaster.indexHabitat == 0){
			if(GameMaster.GameMaster.bahasa == 0){
				GetComponent<SpriteRenderer>().sprite = darat[GameMaster.GameMaster.UIdarat[GameMaster.GameMaster.indexhewan]];
			}else{
				GetComponent<SpriteRenderer>().sprite = darat[GameMaster.GameMaster.UEdarat[GameMaster.GameMaster.indexhewan]];
			}
		}else if(GameMaster.GameMaster.indexHabitat == 1){
			if(GameMaster.GameMaster.bahasa == 0){
				GetComponent<SpriteRenderer>().sprite = air[GameMaster.GameMaster.UIair[GameMaster.GameMaster.indexhewan]];
			}else{
				GetComponent<SpriteRenderer>().sprite = air[GameMaster.GameMaster.UEair[GameMaster.GameMaster.indexhewan]];
			}
		}else{
			if(GameMaster.GameMaster.bahasa == 0){
				GetComponent<SpriteRenderer>().sprite = udara[GameMaster.GameMaster.UIudara[GameMaster.GameMaster.indexhewan]];
			}else{
				GetComponent<SpriteRenderer>().sprite = udara[GameMaster.GameMaster.UEudara[GameMaster.GameMaster.indexhewan]];
			}
		}
		body 		= GetComponent<Rigidbody2D>();
	}
	
	// Update is called once per frame
	void Update () {
		// The player moves only while playing; otherwise it stands still.
		if(GameMaster.GameMaster.status == GameMaster.GameMaster.GameStatus.playing){
			if(GameMaster.Masukan.arah == GameMaster.Masukan.input.kanan){
				body.velocity = new Vector3(speed, 0f, 0f);
			}else if(GameMaster.Masukan.arah == GameMaster.Masukan.input.kiri){
				body.velocity = new Vector3(-speed, 0f, 0f);
			}else{
				body.velocity = Vector3.zero;
			}
		}else{
			body.velocity = Vector3.zero;
		}
	}

	void OnTriggerEnter2D(Collider2D col){
		if(col.gameObject.tag == "soal"){
			bool ada 	= false;
			bool status = false;
			int i	 	= 0;
			// Scans jawaban for the caught letter. A match that is already answered keeps the scan
			// going, so a repeated letter fills its next open slot: with BADAK and slot 1 filled,
			// catching A matches at 1, moves on and fills slot 3.
			while(!ada){
				Font huruf = col.gameObject.GetComponent<Font>();
				if(huruf.font == GameMaster.GameMaster.jawaban[i]){
					if(!GameMaster.GameMaster.statusjawaban[i]){
						GameMaster.GameMaster.statusjawaban[i]	= true;
						GameObject jawaban				= GameObject.FindGameObjectWithTag("jawaban" + i);
						// The bubble effect is moved onto the revealed slot by converting the UI
						// position from screen space to world space; Buble hides it again after
						// one second.
						GameObject buble 				= GameObject.FindGameObjectWithTag("buble").GetComponent<GameplaySetting>().buble;
						buble.GetComponent<Transform>().position  	= Camera.main.ScreenToWorldPoint(jawaban.GetComponent<RectTransform>().position);
						buble.SetActive(true);
						jawaban.GetComponent<UnityEngine.UI.Image>().sprite			= jawaban.GetComponent<Jawaban>().jawabanIsi;
						// Pushing i to the end, together with the i++ below, stops the scan after
						// the first slot is filled, so one letter never fills two slots.
						i 						= GameMaster.GameMaster.jawaban.Length;
						ada						= true;
					}
					// Any match counts as correct, even on a letter whose slots are all filled, so
					// such a catch costs no health.
					status = true;
					// PlayerPrefs.GetInt returns 0 for a missing key, so sound is on unless sfx
					// holds some other value.
					if(PlayerPrefs.GetInt("sfx") == 0){
						GameObject.FindGameObjectWithTag("true").GetComponent<AudioSource>().Play();
					}
				}
				i++;
				if(i >= GameMaster.GameMaster.jawaban.Length){
					ada			= true;
				}
			}

			// A letter that matches no slot costs one health, and GameplaySetting fails the level
			// once health reaches 0.
			if(!status){
				GameMaster.GameMaster.health--;
				if(PlayerPrefs.GetInt("sfx") == 0){
					GameObject.FindGameObjectWithTag("wrong").GetComponent<AudioSource>().Play();
				}
			}
		}else if(col.gameObject.tag == "makanan"){
			int makanan			= col.gameObject.GetComponent<Font>().makanan;
			int cek;
			if(GameMaster.GameMaster.indexHabitat == 0){
				if(GameMaster.GameMaster.bahasa == 0){
					cek = GameMaster.GameMaster.FDarat[GameMaster.GameMaster.UIdarat[GameMaster.GameMaster.indexhewan]];
				}else{
					cek = GameMaster.GameMaster.FDarat[GameMaster.GameMaster.UEdarat[GameMaster.GameMaster.indexhewan]];
				}
			}else if(GameMaster.GameMaster.indexHabitat == 1){
				if(GameMaster.GameMaster.bahasa == 0){
					cek = GameMaster.GameMaster.FAir[GameMaster.GameMaster.UIair[GameMaster.GameMaster.indexhewan]];
				}else{
					cek = GameMaster.GameMaster.FAir[GameMaster.GameMaster.UEair[GameMaster.GameMaster.indexhewan]];
				}
			}else{
				if(GameMaster.GameMaster.bahasa == 0){
					cek = GameMaster.GameMaster.FUdara[GameMaster.GameMaster.UIudara[GameMaster.GameMaster.indexhewan]];
				}else{
					cek = GameMaster.GameMaster.FUdara[GameMaster.GameMaster.UEudara[GameMaster.GameMaster.indexhewan]];
				}
			}
			if(cek == makanan){
				if(PlayerPrefs.GetInt("sfx") == 0){
					GameObject.FindGameObjectWithTag("true").GetComponent<AudioSource>().Play();
				}
				// Correct food heals one point, capped at 3, which is the value Awake sets. Wrong
				// food sets health to 0, which ends the level on GameplaySetting's next Update.
				if(GameMaster.GameMaster.health != 3){
					GameMaster.GameMaster.health++;
				}
			}else{
				GameMaster.GameMaster.health = 0;
			}
		}
	}
}
