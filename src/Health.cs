/*
 * Shows one health icon. Start picks an empty and a full sprite for the current animal from the
 * habitat's arrays. Update then swaps between them every frame by comparing the shared
 * GameMaster.health with this icon's own threshold, healthke. Giving each icon a different
 * healthke makes the icons empty one by one as health falls.
 */
using UnityEngine;
using UnityEngine.UI;
using GameMaster;

public class Health : MonoBehaviour {
	/// <summary>
	/// Health level at or above which this icon shows full. With healthke 3, health 2 shows the
	/// empty sprite and health 3 shows the full one.
	/// </summary>
	public int healthke;
	public Sprite[] daratKosong;
	public Sprite[] airKosong;
	public Sprite[] udaraKosong;
	public Sprite[] daratIsi;
	public Sprite[] airIsi;
	public Sprite[] udaraIsi;
	public Sprite Healthkosong;
	public Sprite HealthIsi;

	void Start()
	{
		// Any habitat name other than "darat" or "air" falls through to the udara arrays. The
		// language table (UI... when bahasa is 0, UE... otherwise) turns indexhewan into the
		// position used in the sprite arrays.
		if(GameMaster.GameMaster.habitat[GameMaster.GameMaster.indexHabitat]=="darat")
		{
			if(GameMaster.GameMaster.bahasa==0)
			{
				Healthkosong = daratKosong[GameMaster.GameMaster.UIdarat[GameMaster.GameMaster.indexhewan]];
				HealthIsi = daratIsi[GameMaster.GameMaster.UIdarat[GameMaster.GameMaster.indexhewan]];
				// The image starts full whatever the current health is; Update corrects it on the
				// first frame.
				GetComponent<Image>().sprite = daratIsi[GameMaster.GameMaster.UIdarat[GameMaster.GameMaster.indexhewan]];
			}
			else
			{
				Healthkosong = daratKosong[GameMaster.GameMaster.UEdarat[GameMaster.GameMaster.indexhewan]];
				HealthIsi = daratIsi[GameMaster.GameMaster.UEdarat[GameMaster.GameMaster.indexhewan]];
				GetComponent<Image>().sprite = daratIsi[GameMaster.GameMaster.UEdarat[GameMaster.GameMaster.indexhewan]];
			}
		}
		else if(GameMaster.GameMaster.habitat[GameMaster.GameMaster.indexHabitat]=="air")
		{
			if(GameMaster.GameMaster.bahasa==0)
			{
				Healthkosong = airKosong[GameMaster.GameMaster.UIair[GameMaster.GameMaster.indexhewan]];
				HealthIsi = airIsi[GameMaster.GameMaster.UIair[GameMaster.GameMaster.indexhewan]];
				GetComponent<Image>().sprite = airIsi[GameMaster.GameMaster.UIair[GameMaster.GameMaster.indexhewan]];
			}
			else
			{
				Healthkosong = airKosong[GameMaster.GameMaster.UEair[GameMaster.GameMaster.indexhewan]];
				HealthIsi = airIsi[GameMaster.GameMaster.UEair[GameMaster.GameMaster.indexhewan]];
				GetComponent<Image>().sprite = airIsi[GameMaster.GameMaster.UEair[GameMaster.GameMaster.indexhewan]];
			}
		}
		else
		{
			if(GameMaster.GameMaster.bahasa==0)
			{
				Healthkosong = udaraKosong[GameMaster.GameMaster.UIudara[GameMaster.GameMaster.indexhewan]];
				HealthIsi = udaraIsi[GameMaster.GameMaster.UIudara[GameMaster.GameMaster.indexhewan]];
				GetComponent<Image>().sprite = udaraIsi[GameMaster.GameMaster.UIudara[GameMaster.GameMaster.indexhewan]];
			}
			else
			{
				Healthkosong = udaraKosong[GameMaster.GameMaster.UEudara[GameMaster.GameMaster.indexhewan]];
				HealthIsi = udaraIsi[GameMaster.GameMaster.UEudara[GameMaster.GameMaster.indexhewan]];
				GetComponent<Image>().sprite = udaraIsi[GameMaster.GameMaster.UEudara[GameMaster.GameMaster.indexhewan]];
			}
		}
	}

	void Update () {
		if (GameMaster.GameMaster.health < healthke)
		{
			gameObject.GetComponent<Image>().sprite = Healthkosong;
		}
		else if(GameMaster.GameMaster.health >= healthke)
		{
			gameObject.GetComponent<Image>().sprite = HealthIsi;
		}
	}
}
