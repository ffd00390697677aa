/*
 * Sets up each level and watches for its end. Awake reads habitat, language and animal from
 * GameMaster, activates the matching animal object, and stores that animal's answer word and
 * number sequence in GameMaster along with fresh filled flags and health 3. Update counts the
 * filled flags every frame: when all are filled it shows the cleared panel with a star sprite for
 * the remaining health and saves the best score, and when health reaches 0 it shows the failed
 * panel. Both outcomes set status to gameover, which stops movement in Control and Font.
 */
using UnityEngine;
using GameMaster;

public class GameplaySetting : MonoBehaviour {
	public GameObject		cleared;
	public GameObject		paused;
	public GameObject		failed;
	public UnityEngine.UI.Image	Gbintang;
	public Sprite[]			Sbintang;
	public GameObject[]		darat;
	public GameObject[]		air;
	public GameObject[]		udara;
	public GameObject[]		land;
	public GameObject[]		water;
	public GameObject[]		Air;
	public GameObject		buble;
	private GameObject		parent;

	void Awake(){
		if(GameMaster.GameMaster.habitat[GameMaster.GameMaster.indexHabitat] == "darat"){
			if(GameMaster.GameMaster.bahasa == 0){
				darat[GameMaster.GameMaster.UIdarat[GameMaster.GameMaster.indexhewan]].SetActive(true);
				parent = darat[GameMaster.GameMaster.UIdarat[GameMaster.GameMaster.indexhewan]];
				GameMaster.GameMaster.jawaban			= GameMaster.GameMaster.Jdarat[GameMaster.GameMaster.UIdarat[GameMaster.GameMaster.indexhewan]];
				GameMaster.GameMaster.indexJawaban		= GameMaster.GameMaster.Sdarat[GameMaster.GameMaster.UIdarat[GameMaster.GameMaster.indexhewan]];
			}else{
				land[GameMaster.GameMaster.UEdarat[GameMaster.GameMaster.indexhewan]].SetActive(true);
				parent = land[GameMaster.GameMaster.UEdarat[GameMaster.GameMaster.indexhewan]];
				GameMaster.GameMaster.jawaban			= GameMaster.GameMaster.JEdarat[GameMaster.GameMaster.UEdarat[GameMaster.GameMaster.indexhewan]];
				GameMaster.GameMaster.indexJawaban		= GameMaster.GameMaster.SEdarat[GameMaster.GameMaster.UEdarat[GameMaster.GameMaster.indexhewan]];
			}
		}else if(GameMaster.GameMaster.habitat[GameMaster.GameMaster.indexHabitat] == "air"){
			if(GameMaster.GameMaster.bahasa == 0){
				air[GameMaster.GameMaster.UIair[GameMaster.GameMaster.indexhewan]].SetActive(true);
				parent = air[GameMaster.GameMaster.UIair[GameMaster.GameMaster.indexhewan]];
				GameMaster.GameMaster.jawaban			= GameMaster.GameMaster.Jair[GameMaster.GameMaster.UIair[GameMaster.GameMaster.indexhewan]];
				GameMaster.GameMaster.indexJawaban		= GameMaster.GameMaster.Sair[GameMaster.GameMaster.UIair[GameMaster.GameMaster.indexhewan]];
			}else{
				water[GameMaster.GameMaster.UEair[GameMaster.GameMaster.indexhewan]].SetActive(true);
				parent = water[GameMaster.GameMaster.UEair[GameMaster.GameMaster.indexhewan]];
				GameMaster.GameMaster.jawaban			= GameMaster.GameMaster.JEair[GameMaster.GameMaster.UEair[GameMaster.GameMaster.indexhewan]];
				GameMaster.GameMaster.indexJawaban		= GameMaster.GameMaster.SEair[GameMaster.GameMaster.UEair[GameMaster.GameMaster.indexhewan]];
			}
		}else{
			if(GameMaster.GameMaster.bahasa == 0){
				udara[GameMaster.GameMaster.UIudara[GameMaster.GameMaster.indexhewan]].SetActive(true);
				parent = udara[GameMaster.GameMaster.UIudara[GameMaster.GameMaster.indexhewan]];
				GameMaster.GameMaster.jawaban			= GameMaster.GameMaster.Judara[GameMaster.GameMaster.UIudara[GameMaster.GameMaster.indexhewan]];
				GameMaster.GameMaster.indexJawaban		= GameMaster.GameMaster.Sudara[GameMaster.GameMaster.UIudara[GameMaster.GameMaster.indexhewan]];
			}else{
				Air[GameMaster.GameMaster.UEudara[GameMaster.GameMaster.indexhewan]].SetActive(true);
				parent = Air[GameMaster.GameMaster.UEudara[GameMaster.GameMaster.indexhewan]];
				GameMaster.GameMaster.jawaban			= GameMaster.GameMaster.JEudara[GameMaster.GameMaster.UEudara[GameMaster.GameMaster.indexhewan]];
				GameMaster.GameMaster.indexJawaban		= GameMaster.GameMaster.SEudara[GameMaster.GameMaster.UEudara[GameMaster.GameMaster.indexhewan]];
			}
		}
		// A new array drops the previous level's flags, and its length follows the word: 5 for
		// BADAK, for instance.
		GameMaster.GameMaster.statusjawaban			= new bool[GameMaster.GameMaster.jawaban.Length];
		for(int i = 0; i < GameMaster.GameMaster.jawaban.Length; i++){
			GameMaster.GameMaster.statusjawaban[i]	= false;
		}
		// Awake runs before any Update in the scene, so Control, Font and this Update see the new
		// word and full health from the first frame.
		GameMaster.GameMaster.health				= 3;
	}

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		int jml 			= 0;
		for(int i = 0; i < GameMaster.GameMaster.jawaban.Length; i++){
			if(GameMaster.GameMaster.statusjawaban[i]){
				jml ++;
			}
		}
		// The gameover guard makes this block run only once per level.
		if(jml == GameMaster.GameMaster.jawaban.Length){
			if(GameMaster.GameMaster.status != GameMaster.GameMaster.GameStatus.gameover){
				GameMaster.GameMaster.status 				= GameMaster.GameMaster.GameStatus.gameover;
				cleared.SetActive(true);
				// The star sprite follows the remaining health: 3 gives Sbintang[2] and 1 gives
				// Sbintang[0].
				Gbintang.sprite 			= Sbintang[GameMaster.GameMaster.health - 1];
				// The key is bahasa + habitat name + indexhewan, for example "1darat0". The stored
				// score is only ever raised, and the unlock checks count keys above 0.
				if(PlayerPrefs.GetInt(GameMaster.GameMaster.bahasa + GameMaster.GameMaster.habitat[GameMaster.GameMaster.indexHabitat]+ GameMaster.GameMaster.indexhewan) <GameMaster.GameMaster.health){
					PlayerPrefs.SetInt(GameMaster.GameMaster.bahasa + GameMaster.GameMaster.habitat[GameMaster.GameMaster.indexHabitat]+ GameMaster.GameMaster.indexhewan, 
					                   GameMaster.GameMaster.health);
				}
				PlayerPrefs.SetInt("tutorial", 1);
				PlayerPrefs.Save();
				// The music is swapped for the clear sound only when sfx reads 0.
				if(PlayerPrefs.GetInt("sfx") == 0){
					GameObject.FindGameObjectWithTag("bgm").GetComponent<AudioSource>().Stop();
					GameObject.FindGameObjectWithTag("clear").GetComponent<AudioSource>().Play();
				}
			}
		}

		// Fails the level once, when health reaches 0 through a wrong letter or wrong food in
		// Control.
		if(GameMaster.GameMaster.health <= 0){
			if(GameMaster.GameMaster.status != GameMaster.GameMaster.GameStatus.gameover){
				if(PlayerPrefs.GetInt("sfx") == 0){
					GameObject.FindGameObjectWithTag("bgm").GetComponent<AudioSource>().Stop();
					GameObject.FindGameObjectWithTag("fail").GetComponent<AudioSource>().Play();
				}
				GameMaster.GameMaster.status 				= GameMaster.GameMaster.GameStatus.gameover;
				failed.SetActive(true);
			}
		}
	}
}
