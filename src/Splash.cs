/*
 * When isSplash is set, shows each splash image for 2.5 seconds, then the loading panel for 3.1
 * seconds, then loads the "Menu" scene. Otherwise it only hides the loading panel after 2.1
 * seconds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Splash : MonoBehaviour {
	public GameObject splash;
	public Sprite[] SplashImage;
	public GameObject Loading;
	public Animator anim;
	public bool isSplash;

	void Start () {
		if(isSplash)
		{
			StartCoroutine (StartSplash ());
		}
		else
		{
			StartCoroutine(LoadingIn());
		}
	}
	
	void Update () {
	
	}

	IEnumerator StartSplash () {
        for (int i = 0; i < SplashImage.Length; i++)
        {
			splash.GetComponent<Image>().sprite = SplashImage[i];
            splash.SetActive (true);
            yield return new WaitForSeconds (2.5f);
            splash.SetActive (false);
        }
		Loading.SetActive(true);
        yield return new WaitForSeconds (3.1f);
        Application.LoadLevel ("Menu");
	}

	IEnumerator LoadingIn()
	{
		yield return new WaitForSeconds (2.1f);
		Loading.SetActive(false);
	}
}
