/*
 * Holds the current left, right or no-move input that Control reads each frame.
 */
using UnityEngine;

namespace GameMaster{
	public class Masukan {
		public enum input{
			kanan,
			kiri,
			kosong
		};

		public static input arah = input.kosong;
	}
}
