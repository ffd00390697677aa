/*
 * Holds the game's shared state as static fields, so the values persist across scene loads. These
 * cover the current status, habitat, animal, language and health, plus the current level's answer
 * letters and their filled flags. Alongside them sit fixed tables of answer words, number
 * sequences, food codes and play-order maps for each habitat and language. GameplaySetting fills
 * the per-level fields in Awake, Control and Font change them during play, and GamePlayButton
 * steps through animals and habitats.
 */
using UnityEngine;

namespace GameMaster {
	public class GameMaster {
		public enum GameStatus{
			playing,
			pause,
			gameover,
			score,
			standby
		}

		/// <summary>
		/// Starts as standby; Control and Font only move things while the status equals playing.
		/// </summary>
		public static GameStatus	status		= GameStatus.standby;
		/// <summary>
		/// Set for each level to one of the J* words. statusjawaban has the same length and marks
		/// which positions have been caught.
		/// </summary>
		public static string[]		jawaban;
		public static bool[]		statusjawaban;
		/// <summary>
		/// Set for each level to the S* entry at the same slot as jawaban.
		/// </summary>
		public static int[]			indexJawaban;
		/// <summary>
		/// Awake sets this to 3, correct food raises it only while it is not 3, and 0 or below
		/// fails the level.
		/// </summary>
		public static int			health;
		/// <summary>
		/// 0, 1 and 2 select darat, air and udara in the habitat array; this also indexes BgSprite.
		/// </summary>
		public static int			indexHabitat;
		public static int			indexhewan;
		public static bool			sudahloading;
		public static int			tutor;
		/// <summary>
		/// Position of the last of the six animals; GamePlayButton only moves to the next habitat
		/// from here.
		/// </summary>
		public const int			maxindex = 5;
		/// <summary>
		/// These names form part of the PlayerPrefs score keys: for example, bahasa 0, habitat 1
		/// and animal 2 give the key "0air2".
		/// </summary>
		public static string[] 	habitat 	= {"darat", "air", "udara"};
		public static string[]  arrayMakanan = {"rumput", "daging", "bambu","ikan", "lumut", "biji","bunga"};
		public static int[]  arrayIntMakanan = {0, 1, 2 ,3 ,4 , 5 , 6};
		/// <summary>
		/// 0 selects the Indonesian tables (UI*, J*, S*), and any other value selects the English
		/// ones (UE*, JE*, SE*).
		/// </summary>
		public static int			bahasa 		= 0;

		//makanan
		public static int			makanan;

		//feed makanan
		public static int[]			FDarat	= {0, 1, 1, 0, 0, 2};
		/// <summary>
		/// Food codes by animal slot, compared in Control with the makanan code of a caught item.
		/// One table serves both languages because the Indonesian and English grids share slot
		/// order.
		/// </summary>
		public static int[]			FAir		= {3, 3, 3, 4, 4, 3};
		public static int[]			FUdara	= {1, 3, 5, 6, 1, 5};

		//index Soal
		public static int[]			Sbadak	 =	{1,0,3,0,10};
		public static int[] 		Skucing	 =	{10, 20 ,2 ,8 ,13, 6};
		public static int[] 		Ssinga	 = 	{18, 8, 13, 6 ,0};
		public static int[] 		Skuda	 = 	{10, 20, 3, 0};
		public static int[] 		Ssapi	 = 	{18, 0, 15, 8};
		public static int[] 		Spanda	 = 	{15, 0, 13, 3, 0};
		public static int[] 		Shiu	 = 	{7, 8, 20};
		public static int[] 		Spaus	 = 	{15, 0, 20, 18};
		public static int[] 		Slele	 = 	{11, 4, 11, 4};
		public static int[] 		Spenyu	 = 	{15, 4, 13, 24, 20};
		public static int[] 		Sudang	 = 	{20, 3, 0, 13, 6};
		public static int[] 		Sgurita	 =  {6, 20, 17, 8, 19, 0};
		public static int[] 		Selang	 =  {4, 11, 0, 13, 6};
		public static int[] 		Sbangau	 =  {1, 0, 13, 6, 0, 20};
		public static int[] 		Skakaktua=  {10, 0, 10, 0, 10, 19, 20, 0};
		public static int[] 		Slebah	 = 	{11, 4, 1, 0, 7};
		public static int[] 		Sgagak   =	{6, 0, 6, 0, 10};
		public static int[] 		Smerpati =	{12, 4, 17, 15, 0, 19, 8};
		public static int[] 		Srhino	 =	{17, 7, 8, 13, 14, 2, 4, 17, 14, 18};
		public static int[] 		Scat	 =	{2, 0, 19};
		public static int[] 		Slion	 =	{11, 8, 14 ,13};
		public static int[] 		Shorse	 =	{7, 14, 17, 18, 4};
		public static int[] 		Scow	 =	{2, 14, 22};
		public static int[] 		Sshark	 =	{18, 7, 0, 17, 10};
		public static int[] 		Swhale	 =	{15, 14, 15 ,4};
		public static int[] 		Scatfish =	{2, 0, 19, 5, 8, 18, 7};
		public static int[] 		Sturtle	 =	{19, 20, 17, 19, 11, 4};
		public static int[] 		Sshrimp	 =	{18, 7, 17, 8, 12, 15};
		public static int[] 		Soctopus =	{14, 2, 19, 14, 15, 20, 18};
		public static int[] 		Seagle 	 =  {4, 0, 6, 11, 4};
		public static int[] 		Sstork 	 =  {2, 17, 0, 13, 4};
		public static int[] 		Scockatoo =	{2, 14, 2 ,10, 0, 19, 14, 14};
		public static int[] 		Sbee	 =  {1, 4, 4};
		public static int[] 		Scrow 	 =	{2, 17, 14, 22};
		public static int[] 		Sdove 	 =	{15, 8, 6, 4, 14, 13};

		//arraySoal
		public static int[][] 		Sdarat	 = {Sbadak, Skucing, Ssinga, Skuda, Ssapi, Spanda};
		public static int[][]		SEdarat	 = {Srhino, Scat, Slion, Shorse, Scow, Spanda};
		/// <summary>
		/// Each of the six maps is a permutation of 0..5, so every animal slot is played exactly
		/// once per habitat.
		/// </summary>
		public static int[]			UIdarat	 = {4, 3, 0, 5, 2, 1};
		public static int[]			UEdarat	 = {4, 1, 2, 3, 5, 0};

		public static int[][] 		Sair	 = {Shiu, Spaus, Slele, Spenyu, Sudang, Sgurita};
		public static int[][] 		SEair	 = {Sshark, Swhale, Scatfish, Sturtle, Sshrimp, Soctopus};
		public static int[]			UIair	 = {0, 1, 2, 3, 4, 5};
		public static int[]			UEair	 = {1, 0, 3, 4, 2, 5};

		public static int[][] 		Sudara	 = {Selang, Sbangau, Skakaktua, Slebah, Sgagak, Smerpati};
		public static int[][]		SEudara	 = {Seagle, Sstork, Scockatoo, Sbee, Scrow, Sdove};
		public static int[]			UIudara	 = {0, 4, 3, 1, 2, 5};
		public static int[]			UEudara	 = {3, 4, 0, 1, 5, 2};
		//soal
		public static string[]		Jbadak	 = {"B", "A", "D", "A", "K"};
		public static string[]	 	Jkucing	 = {"K", "U", "C", "I", "N", "G"};
		public static string[]	 	Jsinga	 = {"S", "I", "N", "G", "A"};
		public static string[]	 	Jkuda	 = {"K", "U", "D", "A"};
		public static string[]	 	Jsapi	 = {"S", "A", "P", "I"};
		public static string[]	 	Jpanda	 = {"P", "A", "N", "D", "A"};
		public static string[]	 	Jhiu	 = {"H", "I", "U"};
		public static string[]	 	Jpaus	 = {"P", "A", "U", "S"};
		public static string[]	 	Jlele	 = {"L", "E", "L", "E"};
		public static string[]	 	Jpenyu	 = {"P", "E", "N", "Y", "U"};
		public static string[]	 	Judang	 = {"U", "D", "A", "N", "G"};
		public static string[]	 	Jgurita	 = {"G", "U", "R", "I", "T","A"};

		public static string[]	 	Jelang	 = {"E", "L", "A", "N", "G"};
		public static string[]	 	Jbangau	 = {"B", "A", "N", "G", "A","U"};
		public static string[]	 	Jkakaktua= {"K", "A", "K", "A", "K", "T","U", "A"};
		public static string[]	 	Jlebah	 = {"L", "E", "B", "A", "H"};
		public static string[]	 	Jgagak	 = {"G", "A", "G", "A", "K"};
		public static string[]	 	Jmerpati = {"M", "E", "R", "P", "A", "T","I"};

		public static string[]	 	Jrhino	 = {"R", "H", "I", "N","O", "C", "E", "R", "O","S"};
		public static string[]	 	Jcat	 = {"C", "A", "T"};
		public static string[]	 	Jlion	 = {"L", "I", "O", "N"};
		public static string[]	 	Jhorse	 = {"H", "O", "R", "S","E"};
		public static string[]	 	Jcow	 = {"C", "O", "W"};

		public static string[]	 	Jshark	 = {"S", "H", "A", "R", "K"};
		public static string[]	 	Jwhale	 = {"P", "O", "P", "E"};
		public static string[]	 	Jcatfish = {"C","A","T","F","I","S","H"};
		public static string[]	 	Jturtle	 = {"T", "U", "R", "T","L","E"};
		public static string[]	 	Jshrimp	 = {"S", "H", "R", "I", "M","P"};
		public static string[]	 	Joctopus = {"O", "C", "T", "O","P","U","S"};

		public static string[] 		Jeagle 	 = {"E","A","G","L","E"};
		public static string[] 		Jstork 	 = {"C","R","A","N","E"};
		public static string[] 		Jcockatoo= {"C","O","C","K","A","T","O","O"};
		public static string[] 		Jbee 	 = {"B","E","E"};
		public static string[] 		Jcrow 	 = {"C","R","O","W"};
		public static string[] 		Jdove 	 = {"P","I","G","E","O","N"};

		/// <summary>
		/// These grids line up by slot with the S* grids and with GameplaySetting's object arrays;
		/// Jpanda appears in both land grids.
		/// </summary>
		public static string[][]	 Jdarat	 = {Jbadak, Jkucing, Jsinga, Jkuda, Jsapi, Jpanda};
		public static string[][]	 JEdarat = {Jrhino, Jcat, Jlion, Jhorse, Jcow, Jpanda};
		public static string[][] 	 Jair  	 = {Jhiu, Jpaus, Jlele, Jpenyu, Judang, Jgurita};
		public static string[][] 	 JEair 	 = {Jshark, Jwhale, Jcatfish, Jturtle, Jshrimp, Joctopus};
		public static string[][] 	 Judara  = {Jelang, Jbangau, Jkakaktua,Jlebah , Jgagak, Jmerpati};
		public static string[][] 	 JEudara = {Jeagle, Jstork ,Jcockatoo, Jbee, Jcrow, Jdove};

	}
}
