using UnityEngine;

public class Jajal : MonoBehaviour {
	public RectTransform rect;
	public Transform trans;

	// Use this for initialization
	void Start () {
		// Reads rect.position as screen pixels, which holds for an overlay canvas.
		trans.position     = Camera.main.ScreenToWorldPoint(rect.position);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
