using UnityEngine;
using UnityEngine.UI;
using GameMaster;

public class EnableHabitat : MonoBehaviour {

	public string prevhabitat;
	public Sprite disable;
	// Use this for initialization
	void Start () {
		int jml = 0;
		// The habitat shows as disabled unless all six animals of prevhabitat, in the current
		// language, have stars above 0.
		for(int i = 0; i < 6; i++){
			if(PlayerPrefs.GetInt(GameMaster.GameMaster.bahasa + prevhabitat + i) > 0){
				jml++;
			}
		}
		if(jml < 6){
			GetComponent<Image>().sprite = disable;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
