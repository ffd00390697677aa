/*
 * Drives the menu panels. Most button handlers play a click through playSfx, then start a
 * coroutine that shows or hides a panel after about 0.3 to 0.35 seconds. Choices are written into
 * static GameMaster fields (bahasa, indexHabitat) that the gameplay scripts read. Sound settings
 * live in PlayerPrefs "sfx" and "bgm", where 0 means on.
 */
using UnityEngine;
using System.Collections;
using GameMaster;

public class PanelManager : MonoBehaviour {
	public GameObject Language;
	public GameObject Habitat;
	public GameObject Land;
	public GameObject Water;
	public GameObject Air;
	public GameObject Loading;
	public GameObject sfx;
	public GameObject bgm;
	public GameObject _sfx;
	public GameObject _bgm;
	public GameObject credit;
	public GameObject history;
	public Animator animLanguage;
	public GameObject animBuble;
	public RectTransform rectBuble;

	void Awake()
	{
		// When sudahloading is set, the language and loading panels are skipped and the player
		// lands back on the animal panel of the habitat in indexHabitat.
		if(GameMaster.GameMaster.sudahloading)
		{
			Language.SetActive(false);
			Loading.SetActive(false);
			Habitat.SetActive(true);
			if(GameMaster.GameMaster.indexHabitat==0)
			{
				Land.SetActive(true);

			}
			else if(GameMaster.GameMaster.indexHabitat==1)
			{
				Water.SetActive(true);
			}
			else if(GameMaster.GameMaster.indexHabitat==2)
			{
				Air.SetActive(true);
			}
		}
	}

	void Update () {

	}
	public void Credit(bool stat)
    {
		playSfx();
		StartCoroutine(_Credit(stat));
	}
	IEnumerator _Credit(bool stat)
	{
		yield return new WaitForSeconds(0.3f);
		credit.SetActive(stat);
	}

    public void CancelSelectHewan()
    {
		playSfx();
		StartCoroutine(_CancelSelectHewan());
    }
	IEnumerator _CancelSelectHewan()
	{
		yield return new WaitForSeconds(0.35f);
		Land.SetActive(false);
		Water.SetActive(false);
		Air.SetActive(false);
	}

	public void SelectLanguage(string bahasa)
	{
		animLanguage.SetTrigger("fadeout");
		PlayerPrefs.SetString("bahasa", bahasa);
		// Any string other than "indonesia" selects language 1. The Language panel is hidden after
		// one second, giving the "fadeout" trigger time to play.
		if(bahasa=="indonesia")
		{
			GameMaster.GameMaster.bahasa=0;
		}
		else
		{
			GameMaster.GameMaster.bahasa=1;
		}
		PlayerPrefs.Save();
		StartCoroutine(SetLanguage());
		playSfx();
	}
	IEnumerator SetLanguage()
	{
		yield return new WaitForSeconds(1f);
		Language.SetActive(false);
	}
	
	public void backHabitat(){
		playSfx();
		StartCoroutine(_backHabitat());

	}
	IEnumerator _backHabitat()
	{
		yield return new WaitForSeconds(0.3f);
		Habitat.SetActive(false);
	}

	public void PlayButton()
	{
		playSfx();
		StartCoroutine(_PlayButton());
	}
	IEnumerator _PlayButton()
	{
		yield return new WaitForSeconds(0.35f);
		Habitat.SetActive(true);
	}

	public void Buble(GameObject obj)
	{
		obj.SetActive(true);
		StartCoroutine(_buble(obj));
	}
	/// <summary>
	/// Shared by Buble, Sfx and Bgm to hide a popup 0.35 seconds after it was shown.
	/// </summary>
	IEnumerator _buble(GameObject obj)
	{
		yield return new WaitForSeconds(0.35f);
		obj.SetActive(false);
	}
	/// <summary>
	/// The reverse of Buble: hides obj now and shows it again after 0.35 seconds.
	/// </summary>
	public void image(GameObject obj)
	{
		obj.SetActive(false);
		StartCoroutine(_image(obj));
	}
	IEnumerator _image(GameObject obj)
	{
		yield return new WaitForSeconds(0.35f);
		obj.SetActive(true);
	}

	public void PilihHewan(bool aktif) {
		Land.SetActive(aktif);
		playSfx();
	}

	public void PilihHabitat(string habitat) {
		int tampung=0;
		if(habitat=="darat")
		{
			GameMaster.GameMaster.indexHabitat = 0;
			Land.SetActive(true);
		}
		else if(habitat=="air")
		{
			// Water opens only when all six land keys for the current language are above 0, and
			// tampung counts them. With five, nothing is selected and no panel opens, but the
			// click still plays.
			for(int i=0; i<6; i++)
			{
				if(PlayerPrefs.GetInt(GameMaster.GameMaster.bahasa+"darat"+i)>0)
				{
					tampung++;
				}
			}
			if(tampung==6)
			{
				GameMaster.GameMaster.indexHabitat = 1;
				Water.SetActive(true);
			}
		}
		else
		{
			// Any name other than "darat" or "air" is treated as the air habitat, which needs all
			// six water animals.
			for(int i=0; i<6; i++)
			{
				if(PlayerPrefs.GetInt(GameMaster.GameMaster.bahasa+"air"+i)>0)
				{
					tampung++;
				}
			}
			if(tampung==6)
			{
				GameMaster.GameMaster.indexHabitat = 2;
				Air.SetActive(true);
			}
		}
		playSfx();
	}

    public void SettingToggle() {
        sfx.SetActive(!sfx.active);
        bgm.SetActive(!bgm.active);
		playSfx();
    }

	void playSfx()
	{
        if (PlayerPrefs.GetInt("sfx") == 0)
        {   
            // Looks the source up by the "sfx" tag on every call, so an object with that tag and
            // an AudioSource must exist in the scene.
            GameObject.FindGameObjectWithTag("sfx").GetComponent<AudioSource>().Play();
        }
	}

    public void Sfx(GameObject obj)
    {
        _sfx.SetActive(!_sfx.active);
        // Turning sound off flashes obj as a popup; turning it back on plays the click straight
        // away.
        if (PlayerPrefs.GetInt("sfx") == 0)
        {
            PlayerPrefs.SetInt("sfx",1);
            obj.SetActive(true);
            StartCoroutine(_buble(obj));
        }
        else
        {
            PlayerPrefs.SetInt("sfx", 0);
            GameObject.FindGameObjectWithTag("sfx").GetComponent<AudioSource>().Play();
        }
        PlayerPrefs.Save();
    }
    public void Bgm(GameObject obj)
    {
        _bgm.SetActive(!_bgm.active);
        if (PlayerPrefs.GetInt("bgm") == 0)
        {
            PlayerPrefs.SetInt("bgm", 1);
            obj.SetActive(true);
            StartCoroutine(_buble(obj));
            GameObject.FindGameObjectWithTag("bgm").GetComponent<AudioSource>().Stop();
        }
        else
        {
            PlayerPrefs.SetInt("bgm", 0);
            GameObject.FindGameObjectWithTag("bgm").GetComponent<AudioSource>().Play();
        }
        PlayerPrefs.Save();
    }

	public void ShowHistory(bool ya)
	{
		playSfx();
		StartCoroutine(_ShowHistory(ya));
	}
	IEnumerator _ShowHistory(bool ya)
	{
		yield return new WaitForSeconds(0.3f);
		history.SetActive(ya);
	}

	public void Exit()
	{
		StartCoroutine(_Exit());
	}
	IEnumerator _Exit()
	{
		yield return new WaitForSeconds(0.35f);
		Application.Quit();
	}
}
