/*
 * Shows the right or left object for 2.1 seconds and then hides it again; each call starts its own
 * timer.
 */
using UnityEngine;
using System.Collections;

public class Tangan : MonoBehaviour {
	public GameObject kanan;
	public GameObject kiri;
	
	public void EnableKanan()
	{
		kanan.SetActive(true);
		StartCoroutine(_kanan());
	}
	IEnumerator _kanan()
	{
		yield return new WaitForSeconds(2.1f);
		kanan.SetActive(false);
	}

	public void EnableKiri()
	{
		kiri.SetActive(true);
		StartCoroutine(_kiri());
	}
	IEnumerator _kiri()
	{
		yield return new WaitForSeconds(2.1f);
		kiri.SetActive(false);
	}
}
