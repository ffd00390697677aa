/*
 * Hides its object one second after each time it is enabled.
 */
using UnityEngine;
using System.Collections;

public class Buble : MonoBehaviour {
	void OnEnable(){
		StartCoroutine(deactive());
	}
	IEnumerator deactive(){
		yield return new WaitForSeconds(1f);
		StopCoroutine(deactive());
		gameObject.SetActive(false);
	}
}
