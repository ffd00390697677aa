/*
 * Sets up one animal selection button: Start picks its sprite by language and shows a star from
 * the saved score, and Pilih hands index and makanan to GameMaster before loading Gameplay.
 */
using UnityEngine;
using UnityEngine.UI;
using GameMaster;

public class TombolHewan : MonoBehaviour {
    public Sprite[] Sbintang;
    public Image Gbintang;
    public int index;
    public int makanan;
    public Sprite Ing;
    public Sprite Ind;
    public string habitat;

    private int bahasa = 0;
    // Use this for initialization
    void Start () {
        bahasa = GameMaster.GameMaster.bahasa;

        // The key joins language, habitat and index, e.g. 1, "hutan", 3 gives "1hutan3"; an unset
        // key reads 0 and hides the star.
        if (PlayerPrefs.GetInt(bahasa + habitat + index) == 0)
        {
            Gbintang.enabled = false;
        }
        else
        {
            Gbintang.sprite = Sbintang[PlayerPrefs.GetInt(bahasa + habitat + index)];
        }

        if (bahasa == 0)
        {
            GetComponent<Image>().sprite = Ind;
        }
        else{
            GetComponent<Image>().sprite = Ing;
        }
    }
	
	// Update is called once per frame
	void Update () {
	
	}
    public void Pilih()
    {
        GameMaster.GameMaster.indexhewan = index;
        GameMaster.GameMaster.makanan = makanan;
        Application.LoadLevel("Gameplay");
    }
}
