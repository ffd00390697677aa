/*
 * Applies saved sound settings when the menu loads. A stored 1 hides the matching _sfx or _bgm
 * object, and menu music plays only otherwise.
 */
using UnityEngine;

public class MusikMenu : MonoBehaviour {
	public AudioSource playerSfx;
	public AudioSource playerBgm;
	public GameObject _sfx;
	public GameObject _bgm;
	
	void Awake () {
		if(PlayerPrefs.GetInt("sfx") == 1)
        {
            _sfx.SetActive(false);
        }

        if (PlayerPrefs.GetInt("bgm") == 1)
        {            
            _bgm.SetActive(false);
        }
		else
		{
			playerBgm.Play();
		}
	}
}
