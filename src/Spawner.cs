/*
 * Spawns objects at a fixed interval while the game is playing. It first runs a four-step tutorial
 * if PlayerPrefs "tutorial" is 0. After that, each spawn is a random pick of a correct-answer
 * question, any question or a food item, placed at one of the first three spawn points.
 */
using UnityEngine;
using GameMaster;

public class Spawner : MonoBehaviour {
	public GameObject[] soal;
	public GameObject[] jawaban;
	public GameObject[] makanan;
	public int peluangjawaban;
	public int peluang;
	public Vector3[] tempatSpawn;
	public float waktuspawn;
	private float timer;
	private float batas;
	private int jmlTutor;
	private bool tutor;
	private bool isMakanan;
	private int jmlStatus;
	private int max;
	void Start () {
	
	}

	void Update () {
		// Counts the true entries in statusjawaban every frame. More than one raises max to 12,
		// which lets the roll reach the food branch.
		jmlStatus=0;
		for(int i=0; i<GameMaster.GameMaster.statusjawaban.Length; i++)
		{
			if(GameMaster.GameMaster.statusjawaban[i])
			{
				jmlStatus++;
			}	
		}
		if(jmlStatus>1)
		{
			isMakanan=true;
			max=12;
		}
		else
		{
			max=10;
		}

		if(GameMaster.GameMaster.status==GameMaster.GameMaster.GameStatus.playing)
		{
			timer+=Time.deltaTime;
			// batas keeps the total playing time and is never reset here; past 30 seconds it pins
			// peluangjawaban to 7.
			batas+=Time.deltaTime;
			if(timer>=waktuspawn)
			{
				if(PlayerPrefs.GetInt("tutorial")==0 && !tutor)
				{
					// Each tutorial step spawns one object per interval. Step 0 spawns an answer
					// question at tempatSpawn[2], and step 1 one of four fixed soal entries at
					// tempatSpawn[1]. Step 2 spawns this animal's food at tempatSpawn[1], and step
					// 3 an answer question at tempatSpawn[0]. Setting tutor on step 3 ends the
					// tutorial.
					if(jmlTutor==0)
					{
						var soal = Instantiate(this.soal[GameMaster.GameMaster.indexJawaban[Random.Range(0, GameMaster.GameMaster.indexJawaban.Length)]], tempatSpawn[2], Quaternion.identity) as GameObject;
						soal.GetComponent<Font>().tutor=true;
						soal.GetComponent<Font>().tutorke=jmlTutor;
					}
					else if(jmlTutor==1)
					{
						int[] posisiMundur= {25,21,23, 16};
						Instantiate(this.soal[posisiMundur[Random.Range(0,4)]], tempatSpawn[1], Quaternion.identity);
					}
					else if(jmlTutor==2)
					{
						int indexMakanan =0;
						// The F tables give the food prefab index for the animal, reached through
						// the same language table used elsewhere.
						if(GameMaster.GameMaster.indexHabitat==0)
						{
							if(GameMaster.GameMaster.bahasa==0)
							{
								indexMakanan = GameMaster.GameMaster.FDarat[GameMaster.GameMaster.UIdarat[GameMaster.GameMaster.indexhewan]];
							}
							else
							{
								indexMakanan = GameMaster.GameMaster.FDarat[GameMaster.GameMaster.UEdarat[GameMaster.GameMaster.indexhewan]];
							}
						}
						else if(GameMaster.GameMaster.indexHabitat==1)
						{
							if(GameMaster.GameMaster.bahasa==0)
							{
								indexMakanan = GameMaster.GameMaster.FAir[GameMaster.GameMaster.UIair[GameMaster.GameMaster.indexhewan]];
							}
							else
							{
								indexMakanan = GameMaster.GameMaster.FAir[GameMaster.GameMaster.UEair[GameMaster.GameMaster.indexhewan]];
							}
						}
						else
						{
							if(GameMaster.GameMaster.bahasa==0)
							{
								indexMakanan = GameMaster.GameMaster.FUdara[GameMaster.GameMaster.UIudara[GameMaster.GameMaster.indexhewan]];
							}
							else
							{
								indexMakanan = GameMaster.GameMaster.FUdara[GameMaster.GameMaster.UEudara[GameMaster.GameMaster.indexhewan]];
							}
						}
						var makanan = Instantiate(this.makanan[indexMakanan], tempatSpawn[1], Quaternion.identity) as GameObject;
						makanan.GetComponent<Font>().tutor=true;
						makanan.GetComponent<Font>().tutorke=jmlTutor;
					}
					if(jmlTutor==3)
					{
						var soal = Instantiate(this.soal[GameMaster.GameMaster.indexJawaban[Random.Range(0, GameMaster.GameMaster.indexJawaban.Length)]], tempatSpawn[0], Quaternion.identity) as GameObject;
						soal.GetComponent<Font>().tutor=true;
						this.tutor = true;
						soal.GetComponent<Font>().tutorke=jmlTutor;
					}
					jmlTutor++;
				}
				else
				{
					if(batas>30f)
					{
						peluangjawaban=7;
					}
					// Integer Random.Range excludes its upper bound, so peluang is 0 to 9, or 0 to
					// 11. With max 10 and peluangjawaban 7, rolls 0–7 spawn an answer question and
					// 8–9 spawn any question. Food needs a roll of 10 or 11, so it appears only
					// when max is 12.
					peluang = Random.Range(0,max);
					if(peluang<=peluangjawaban)
					{
						Instantiate(soal[GameMaster.GameMaster.indexJawaban[Random.Range(0, GameMaster.GameMaster.indexJawaban.Length)]], tempatSpawn[Random.Range(0, 3)], Quaternion.identity);
					}
					else if(peluang<=9)
					{
						Instantiate(soal[Random.Range(0, soal.Length)], tempatSpawn[Random.Range(0, 3)], Quaternion.identity);
					}
					else
					{
						Instantiate(makanan[Random.Range(0, makanan.Length)], tempatSpawn[Random.Range(0, 3)], Quaternion.identity);
					}
				}
				// The timer resets after every spawn, tutorial or not, so spawns stay waktuspawn
				// apart.
				timer=0;
			}
		}
	}
}
