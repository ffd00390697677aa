using UnityEngine;

public class Deskripsi : MonoBehaviour {
	/// <summary>
	/// Inspector-filled text arrays; nothing here reads them.
	/// </summary>
	public string[] indonesia;
	public string[] inggris;
	public string[] food;
	public string[] makanan;
	public string[] place;
	public string[] tempat;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
