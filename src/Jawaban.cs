/*
 * Holds a filled and an empty sprite; Start and Update are empty.
 */
using UnityEngine;
using GameMaster;

public class Jawaban : MonoBehaviour {

	public Sprite jawabanIsi;
	public Sprite jawabanKosong;

	void Start () {
	
	}
	

	void Update () {
	
	}
}
