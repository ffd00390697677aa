/*
 * Shows a five-second preview before play. Awake sets the habitat background, the chosen animal's
 * sprite, its food sprite and one text object for the current language, then puts
 * GameMaster.status in standby. Mulai later switches status to playing and hides the preview.
 * Spawner only counts time while status is playing, so nothing spawns during the preview.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using GameMaster;

public class Preview : MonoBehaviour {
	public Sprite[] makanan;
	public Sprite[] makananDarat;
	public Sprite[] makananAir;
	public Sprite[] makananUdara;
	public Sprite[] darat;
	public Sprite[] air;
	public Sprite[] udara;
	public Sprite[] backgroundArray;
	public Image prevMakanan;
	public Image karakter;
	public Image background;

	/// <summary>
	/// Per-animal text objects: the T arrays are used when bahasa is 0, and land, water and Air
	/// otherwise.
	/// </summary>
	public GameObject[] Tdarat;
	public GameObject[] Tair;
	public GameObject[] Tudara;
	public GameObject[] land;
	public GameObject[] water;
	public GameObject[] Air;

	void Awake () {
		// backgroundArray is indexed 0 for "darat", 1 for "air" and 2 for anything else. The
		// language table turns indexhewan into the index shared by the character, food and text
		// arrays.
		if(GameMaster.GameMaster.habitat[GameMaster.GameMaster.indexHabitat]=="darat")
		{
			background.sprite = backgroundArray[0];
			if(GameMaster.GameMaster.bahasa==0)
			{
				karakter.sprite = darat[GameMaster.GameMaster.UIdarat[GameMaster.GameMaster.indexhewan]];
				prevMakanan.sprite = makananDarat[GameMaster.GameMaster.UIdarat[GameMaster.GameMaster.indexhewan]];
				Tdarat[GameMaster.GameMaster.UIdarat[GameMaster.GameMaster.indexhewan]].SetActive(true);
			}
			else
			{
				karakter.sprite = darat[GameMaster.GameMaster.UEdarat[GameMaster.GameMaster.indexhewan]];
				prevMakanan.sprite = makananDarat[GameMaster.GameMaster.UEdarat[GameMaster.GameMaster.indexhewan]];
				land[GameMaster.GameMaster.UEdarat[GameMaster.GameMaster.indexhewan]].SetActive(true);
			}
		}
		else if(GameMaster.GameMaster.habitat[GameMaster.GameMaster.indexHabitat]=="air")
		{
			background.sprite = backgroundArray[1];
			if(GameMaster.GameMaster.bahasa==0)
			{
				Tair[GameMaster.GameMaster.UIair[GameMaster.GameMaster.indexhewan]].SetActive(true);
				karakter.sprite = air[GameMaster.GameMaster.UIair[GameMaster.GameMaster.indexhewan]];
				prevMakanan.sprite = makananAir[GameMaster.GameMaster.UIair[GameMaster.GameMaster.indexhewan]];
			}
			else
			{
				water[GameMaster.GameMaster.UEair[GameMaster.GameMaster.indexhewan]].SetActive(true);
				karakter.sprite = air[GameMaster.GameMaster.UEair[GameMaster.GameMaster.indexhewan]];
				prevMakanan.sprite = makananAir[GameMaster.GameMaster.UEair[GameMaster.GameMaster.indexhewan]];
			}
		}
		else
		{
			background.sprite = backgroundArray[2];
			if(GameMaster.GameMaster.bahasa==0)
			{
				karakter.sprite = udara[GameMaster.GameMaster.UIudara[GameMaster.GameMaster.indexhewan]];
				Tudara[GameMaster.GameMaster.UIudara[GameMaster.GameMaster.indexhewan]].SetActive(true);
				prevMakanan.sprite = makananUdara[GameMaster.GameMaster.UIudara[GameMaster.GameMaster.indexhewan]];
			}
			else
			{
				karakter.sprite = udara[GameMaster.GameMaster.UEudara[GameMaster.GameMaster.indexhewan]];
				Air[GameMaster.GameMaster.UEudara[GameMaster.GameMaster.indexhewan]].SetActive(true);
				prevMakanan.sprite = makananUdara[GameMaster.GameMaster.UEudara[GameMaster.GameMaster.indexhewan]];
			}
		}
		// Resizes both images to the pixel size of their new sprites, because different animals
		// and foods differ in size.
		karakter.SetNativeSize();
		prevMakanan.SetNativeSize();
		GameMaster.GameMaster.status = GameMaster.GameMaster.GameStatus.standby;
		StartCoroutine(Mulai());
	}

	IEnumerator Mulai()
	{
		// If this object is disabled within the five seconds, the coroutine stops and status stays
		// at standby.
		yield return new WaitForSeconds(5f);
		GameMaster.GameMaster.status = GameMaster.GameMaster.GameStatus.playing;
		gameObject.SetActive(false);
	}


	void Update () {
	
	}
}
