/*
 * Sets the background sprite for the current habitat, stretches it across the screen width, and
 * places kanan and kiri just outside the left and right screen edges.
 */
using UnityEngine;
using GameMaster;

public class BackgroundSetting : MonoBehaviour {
	public GameObject kanan;
	public GameObject kiri;
	private float lebar;
	public Sprite[] BgSprite;


	void Start () {
		GetComponent<SpriteRenderer>().sprite = BgSprite[GameMaster.GameMaster.indexHabitat];
		// This width is in world units for a view 10 units tall. At 1920x1080 it is 17.78, so the
		// scale is (1777.8 + 2) / 668 ≈ 2.66, lebar is 8.89 and kanan sits at x 9.39.
		transform.localScale = new Vector3((((Screen.width * (10f / Screen.height)) * 100) + 2 )/ 668f, 1, 1);
		//kanan kiri
		lebar		= ((Screen.width * (10f / Screen.height)) / 2f);
		kanan.transform.position = new Vector3(lebar + 0.5f, 0,0);
		kiri.transform.position = new Vector3((lebar + 0.5f) * -1, 0, 0);
	}
}
