/*
 * Mirrors the scrollbar onto the slider, inverted: scroll 0.25 gives slider 0.75.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScrollControll : MonoBehaviour {
	public Scrollbar scroll;
	public Slider slider;

	void Update () {
		slider.value = 1 - scroll.value;
	}

}
