/*
 * Builds the animal history viewer. Start packs every unlocked animal into indexHistory as a flat
 * index (land 0–5, water 6–11, air 12–17) and activates one Scroll layout sized to the count.
 * pilih opens the description panel for a slot, and cancel closes it and hides every text and
 * title.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using GameMaster;

public class ScrollChooser : MonoBehaviour {
	private int jumlah;
	private int index;
	/// <summary>
	/// Eighteen entries, six per habitat; index is the next free slot.
	/// </summary>
	private int[] indexHistory;
	public GameObject Deskripsi;
	public GameObject Hewan;
	public GameObject Bg;
	public Sprite[] spriteHewan;
	public Sprite[] spriteBg;

	public GameObject[] teksInd;
	public GameObject[] judulInd;
	public GameObject[] teksIng;
	public GameObject[] judulIng;

	public GameObject[] Scroll;

	void Start () {
		indexHistory = new int[18];
		for(int i=0; i<6; i++)
		{
			if(PlayerPrefs.GetInt(GameMaster.GameMaster.bahasa+"darat"+i)>0)
			{
				if(GameMaster.GameMaster.bahasa==0)
				{
					indexHistory[index] = GameMaster.GameMaster.UIdarat[i];
				}
				else
				{
					indexHistory[index] = GameMaster.GameMaster.UEdarat[i];
				}
				index++;
			}
		}

		for(int i=0; i<6; i++)
		{
			if(PlayerPrefs.GetInt(GameMaster.GameMaster.bahasa+"air"+i)>0)
			{
				if(GameMaster.GameMaster.bahasa==0)
				{
					// The offset keeps water animals in 6 to 11, so a UIair value of 2 becomes
					// flat index 8.
					indexHistory[index] = 6+GameMaster.GameMaster.UIair[i];

				}
				else
				{
					indexHistory[index] = 6+GameMaster.GameMaster.UEair[i];
				}
				index++;
				// jumlah counts only water and air entries; land entries advance index but not
				// jumlah.
				jumlah++;
			}
		}

		for(int i=0; i<6; i++)
		{
			if(PlayerPrefs.GetInt(GameMaster.GameMaster.bahasa+"udara"+i)>0)
			{
				if(GameMaster.GameMaster.bahasa==0)
				{
					indexHistory[index] = 12+GameMaster.GameMaster.UIudara[i];
				}
				else
				{
					indexHistory[index] = 12+GameMaster.GameMaster.UEudara[i];
				}
				index++;
				jumlah++;
			}
		}
		// Each layout holds two entries: jumlah 3 or 4 picks Scroll[2], and 11 or 12 picks
		// Scroll[6].
		if(jumlah==0)
		{
			Scroll[0].SetActive(true);
		}
		else if(jumlah==1 || jumlah==2)
		{
			Scroll[1].SetActive(true);
		}
		else if(jumlah==3 || jumlah==4)
		{
			Scroll[2].SetActive(true);
		}
		else if(jumlah==5 || jumlah==6)
		{
			Scroll[3].SetActive(true);
		}
		else if(jumlah==7 || jumlah==8)
		{
			Scroll[4].SetActive(true);
		}
		else if(jumlah==9 || jumlah==10)
		{
			Scroll[5].SetActive(true);
		}
		else if(jumlah==11 || jumlah==12)
		{
			Scroll[6].SetActive(true);
		}
	}

	/// <summary>
	/// indexItem is the slot position in the packed list; indexHistory turns it into the animal's
	/// own index.
	/// </summary>
	public void pilih(int indexItem)
    {
        if (PlayerPrefs.GetInt("sfx") == 0)
        {   
            GameObject.FindGameObjectWithTag("sfx").GetComponent<AudioSource>().Play();
        }
		Deskripsi.SetActive(true);
		if(GameMaster.GameMaster.bahasa==0)
		{
			teksInd[indexHistory[indexItem]].SetActive(true);
			judulInd[indexHistory[indexItem]].SetActive(true);
		}
		else
		{
			teksIng[indexHistory[indexItem]].SetActive(true);
			judulIng[indexHistory[indexItem]].SetActive(true);
		}
		// The flat range selects the background, so flat index 8 uses spriteBg[1].
		if(indexHistory[indexItem]<6)
		{
			Bg.GetComponent<Image>().sprite = spriteBg[0];
		}
		else if(indexHistory[indexItem]<12)
		{
			Bg.GetComponent<Image>().sprite = spriteBg[1];
		}
		else if(indexHistory[indexItem]<18)
		{
			Bg.GetComponent<Image>().sprite = spriteBg[2];
		}
		Hewan.GetComponent<Image>().sprite = spriteHewan[indexHistory[indexItem]];
		Hewan.GetComponent<Image>().SetNativeSize();
	}

	public void cancel()
	{
		StartCoroutine(_cancel());
	}
	IEnumerator _cancel()
	{
        
        // The click plays at once and the panel closes 0.35 seconds later. All 18 text and title
        // objects in both languages are hidden, so teksInd, judulInd, teksIng and judulIng each
        // need at least 18 entries.
        if (PlayerPrefs.GetInt("sfx") == 0)
        {   
            GameObject.FindGameObjectWithTag("sfx").GetComponent<AudioSource>().Play();
        }
		yield return new WaitForSeconds(0.35f);
		int i=0;
		while(i<18)
		{
			teksInd[i].SetActive(false);
			judulInd[i].SetActive(false);
			teksIng[i].SetActive(false);
			judulIng[i].SetActive(false);
			i++;
		}
		Deskripsi.SetActive(false);
	}

	void Update () {
	
	}
}
