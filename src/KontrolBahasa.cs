using UnityEngine;
using UnityEngine.UI;
using GameMaster;

public class KontrolBahasa : MonoBehaviour {
	private Image obj;
	private int bahasa;
	public Sprite[] sprite;
		// Use this for initialization
	void Awake () {
		obj = GetComponent<Image>();
		// The language is only ever set to 0 or 1, so this forces the first Update to apply a
		// sprite.
		bahasa = 10;
	}
	
	// Update is called once per frame
	void Update () {
		if(bahasa!=GameMaster.GameMaster.bahasa)
		{
			bahasa = GameMaster.GameMaster.bahasa;
			// sprite needs one entry per language. Native size is restored because the sprites may
			// differ in size.
			obj.sprite = sprite[bahasa];
			obj.SetNativeSize();
		}
	}
}
