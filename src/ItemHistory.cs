/*
 * Lights up one history slot for each unlocked animal. Unlocks are read from PlayerPrefs keys
 * built as language number plus habitat plus slot, for example "0darat3". Items is filled from the
 * front, so unlocked entries sit packed with no gaps.
 */
using UnityEngine;
using UnityEngine.UI;
using GameMaster;

public class ItemHistory : MonoBehaviour {

	public GameObject[] Items;
	public Sprite[] darat;
	public Sprite[] air;
	public Sprite[] udara;
	/// <summary>
	/// Next free slot in Items, shared by all three loops so water entries follow land ones.
	/// </summary>
	private int jumlah;

	void Start () {
		for(int i=0; i<6; i++)
		{
			if(PlayerPrefs.GetInt(GameMaster.GameMaster.bahasa+"darat"+i)>0)
			{
				Items[jumlah].SetActive(true);
				if(GameMaster.GameMaster.bahasa==0)
				{
					Items[jumlah].GetComponent<Image>().sprite = darat[GameMaster.GameMaster.UIdarat[i]];
				}
				else
				{
					Items[jumlah].GetComponent<Image>().sprite = darat[GameMaster.GameMaster.UEdarat[i]];
				}
				jumlah++;
			}
		}
		// The water and air loops only run when Items is large enough; with 6 slots only land
		// animals are shown.
		if(Items.Length>6)
		{
			for(int i=0; i<6; i++)
			{
				if(PlayerPrefs.GetInt(GameMaster.GameMaster.bahasa+"air"+i)>0)
				{
					Items[jumlah].SetActive(true);
					if(GameMaster.GameMaster.bahasa==0)
					{
						Items[jumlah].GetComponent<Image>().sprite = air[GameMaster.GameMaster.UIair[i]];
					}
					else
					{
						Items[jumlah].GetComponent<Image>().sprite = air[GameMaster.GameMaster.UEair[i]];
					}
					jumlah++;
				}
			}
		}
		if(Items.Length>12)
		{
			for(int i=0; i<6; i++)
			{
				if(PlayerPrefs.GetInt(GameMaster.GameMaster.bahasa+"udara"+i)>0)
				{
					Items[jumlah].SetActive(true);
					if(GameMaster.GameMaster.bahasa==0)
					{
						Items[jumlah].GetComponent<Image>().sprite = udara[GameMaster.GameMaster.UIudara[i]];
					}
					else
					{
						Items[jumlah].GetComponent<Image>().sprite = udara[GameMaster.GameMaster.UEudara[i]];
					}
					jumlah++;
				}
			}
		}

	}

	void Update () {
	
	}
}
