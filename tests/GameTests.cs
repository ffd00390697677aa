// One short test a job of the game, through the scenes of example/ on the stand-in engine, driven
// by the same commands a player types; then the rules that the jobs rest on.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using GM = GameMaster.GameMaster;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Every test shares static state: GameMaster's fields, Engine's object list, PlayerPrefs,
/// Time.timeScale and the console writer. That is why the assembly turns off parallel runs and the
/// constructor resets that state before each test.
/// </summary>
public class GameTests {
	/// <summary>
	/// One fixed file serves every test; tests read it back as text to check saved entries.
	/// </summary>
	static readonly string prefs = Path.Combine(Path.GetTempPath(), "game-tests-playerprefs.txt");
	/// <summary>
	/// Takes all console output once the constructor redirects it. AudioSource writes each clip it
	/// plays or stops there, so the sound assertions read this text.
	/// </summary>
	readonly StringWriter said = new StringWriter();

	/// <summary>Each test starts from cleared PlayerPrefs and round state.</summary>
	public GameTests() {
		System.Environment.SetEnvironmentVariable("PLAYERPREFS", prefs);
		System.Console.SetOut(said);
		Scenes.Register();
		PlayerPrefs.DeleteAll();
		// These static fields outlive a test. So status, the three indexes, the loading flag, the
		// held arrow, the time scale and the quit flag go back to their starting values.
		GM.status = GM.GameStatus.standby;
		GM.bahasa = GM.indexHabitat = GM.indexhewan = 0;
		GM.sudahloading = false;
		GameMaster.Masukan.arah = GameMaster.Masukan.input.kosong;
		Time.timeScale = 1;
		Engine.quit = false;
	}

	/// <summary>
	/// Runs each command in the order given. The commands used here are wait with seconds, tap,
	/// hold and release with an object name, and scroll with a value.
	/// </summary>
	static void Do(params string[] commands) {
		foreach (string command in commands) Scenes.Command(command);
	}

	/// <summary>
	/// Gives null when no active object has the name, and passes over inactive ones of the same
	/// name. In that case Sprite and Player fail with a null reference rather than a failed
	/// assertion.
	/// </summary>
	static GameObject Shown(string name) => Engine.objects.Find(o => o.name == name && o.activeInHierarchy);
	static bool Shows(string name) => Shown(name) != null;
	static string Sprite(string name) => Shown(name).GetComponent<Image>().sprite.name;
	static Transform Player => Shown("pemain").transform;

	/// <summary>
	/// Keeps the order of Engine.objects, which the tutorial test reads as spawn order.
	/// </summary>
	static List<Font> Falling() =>
		Engine.objects.Where(o => o.activeInHierarchy && (o.tag == "soal" || o.tag == "makanan")).Select(o => o.GetComponent<Font>()).ToList();

	/// <summary>Loads a round and lets its 5 s preview pass.</summary>
	static void Round(int habitat, int bahasa, int hewan) {
		GM.indexHabitat = habitat;
		GM.bahasa = bahasa;
		GM.indexhewan = hewan;
		// Scene 2 is the round scene, as the assertions on Application.loadedLevel show.
		Engine.Load(2);
		Do("wait 5.1");
	}

	/// <summary>Drops the spawner's own prefab of a letter or food over the player.</summary>
	static void Catch(string name) {
		Spawner spawner = Shown("spawner").GetComponent<Spawner>();
		// First throws if neither list has a prefab of that name, so a misspelt letter fails the
		// test at once.
		GameObject prefab = spawner.soal.Concat(spawner.makanan).First(o => o.name == name);
		// At the player's own position the centre distance is zero, which Collider2D.Overlap
		// counts as touching for any positive radius or size.
		Object.Instantiate(prefab, Player.position, Quaternion.identity);
		// One frame lets the catch take effect before the caller asserts.
		Engine.Frame();
	}

	static void CatchWord() {
		// Catches the letters in word order. A repeated letter, such as the two A's of BADAK,
		// fills one more slot each time, as the catching test shows for slots 1 and 3.
		foreach (string letter in GM.jawaban) Catch(letter);
	}

	[Fact]
	public void SplashShowsItsImagesThenLoadsTheMenu() {
		Engine.Load(0);
		Do("wait 0.1");
		Assert.Equal("logo_pembuat", Sprite("splash"));
		Do("wait 2.5");
		Assert.Equal("logo_game", Sprite("splash"));
		Do("wait 2.5");
		Assert.False(Shows("splash"));
		Assert.True(Shows("loading"));
		Do("wait 2.9");
		Assert.Equal(0, Application.loadedLevel);
		Do("wait 0.2");
		Assert.Equal(1, Application.loadedLevel);
		Do("wait 2");
		Assert.True(Shows("Loading"));
		Do("wait 0.2");
		Assert.False(Shows("Loading"));
		Engine.Load(2);
		Do("wait 2");
		Assert.True(Shows("Loading"));
		Do("wait 0.2");
		Assert.False(Shows("Loading"));
	}

	[Fact]
	public void EnglishIsChosenSavedAndShown() {
		Engine.Load(1);
		Do("tap english");
		// The tap sets bahasa to 1 and writes it to the prefs file at once, before any wait.
		Assert.Equal(1, GM.bahasa);
		Assert.Contains("bahasa\tenglish", File.ReadAllText(prefs));
		// The Language panel is still up 0.9 s after the tap and gone by the next check.
		Do("wait 0.9");
		Assert.True(Shows("Language"));
		Do("wait 0.2", "tap play", "wait 0.4", "tap darat", "wait 0.1");
		Assert.False(Shows("Language"));
		// For English, the title sprite takes an _english suffix and the animal buttons take
		// English names.
		Assert.Equal("judul_english", Sprite("judul"));
		Assert.Equal("cow", Sprite("darat0"));
		Assert.Equal("rhinoceros", Sprite("darat5"));
	}

	[Fact]
	public void HabitatsOpenOnceTheOneBeforeIsStarred() {
		Engine.Load(1);
		Do("tap play", "wait 0.4");
		Assert.True(Shows("Habitat"));
		Do("tap tutup_habitat", "wait 0.4");
		Assert.False(Shows("Habitat"));
		Do("tap play", "wait 0.4", "tap darat", "wait 0.1");
		Assert.True(Shows("Land"));
		Assert.Equal("air_terkunci", Sprite("air"));
		// Keys are language, habitat and animal index, and each holds a star count. Stars saved
		// under language 1 do not count for language 0, and five of six in language 0 are not
		// enough, so water stays shut.
		for (int i = 0; i < 6; i++) PlayerPrefs.SetInt("1darat" + i, 3);
		for (int i = 0; i < 5; i++) PlayerPrefs.SetInt("0darat" + i, 1);
		// Tapping udara before water is open does nothing either, and indexHabitat stays 0.
		Do("tap air", "tap udara");
		Assert.False(Shows("Water"));
		Assert.Equal(0, GM.indexHabitat);
		// The sixth land star in language 0 opens water without reloading the menu.
		PlayerPrefs.SetInt("0darat5", 1);
		Do("tap air");
		Assert.True(Shows("Water"));
		Assert.Equal(1, GM.indexHabitat);
		for (int i = 0; i < 6; i++) PlayerPrefs.SetInt("0air" + i, 2);
		Do("tap udara");
		Assert.True(Shows("Air"));
		Assert.Equal(2, GM.indexHabitat);
	}

	[Fact]
	public void AnimalButtonsShowStarsAndStartTheirRound() {
		// Two stars for land animal 0 in language 0, which tap indonesia selects. The other
		// animals have none, so their star image is disabled rather than hidden.
		PlayerPrefs.SetInt("0darat0", 2);
		Engine.Load(1);
		Do("tap indonesia", "wait 1.1", "tap play", "wait 0.4", "tap darat", "wait 0.1");
		Assert.Equal("sapi", Sprite("darat0"));
		Assert.Equal("bintang2", Sprite("bintang_darat0"));
		Assert.False(Shown("bintang_darat1").GetComponent<Image>().enabled);
		// Tapping an animal sets indexhewan and loads scene 2 within 0.1 s.
		Do("tap darat3", "wait 0.1");
		Assert.Equal(3, GM.indexhewan);
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void SoundSettingsMuteUnmuteAndLast() {
		Engine.Load(1);
		Do("tap setting");
		Assert.True(Shows("sfx") && Shows("bgm"));
		Do("tap setting");
		Assert.False(Shows("sfx") || Shows("bgm"));
		// Muting stores 1 in the pref, hides the _sfx image and shows buble_sfx for less than 0.4
		// s.
		Do("tap setting", "tap sfx");
		Assert.Equal(1, PlayerPrefs.GetInt("sfx"));
		Assert.False(Shows("_sfx"));
		Assert.True(Shows("_bgm") && Shows("buble_sfx"));
		Do("wait 0.4");
		Assert.False(Shows("buble_sfx"));
		Do("tap bgm");
		Assert.Equal(1, PlayerPrefs.GetInt("bgm"));
		Assert.False(Shows("_bgm"));
		// Muting bgm stops the menu music, and that must be the last console line.
		Assert.EndsWith("sound stops: musik_menu\n", said.ToString());
		Assert.Contains("i\tbgm\t1", File.ReadAllText(prefs));

		// Clears the captured text so the checks below see only sounds from here on.
		said.GetStringBuilder().Clear();
		Engine.Load(1);
		Do("tap setting");
		Assert.False(Shows("_sfx") || Shows("_bgm"));
		// With both muted, a whole round plays no sound at all.
		Round(1, 0, 0);
		Assert.DoesNotContain("sound:", said.ToString());
		Engine.Load(1);
		Do("tap setting", "tap sfx", "tap bgm");
		Assert.True(Shows("_sfx") && Shows("_bgm"));
		// Unmuting plays klik for sfx, then restarts musik_menu, in that order.
		Assert.EndsWith("sound: klik\nsound: musik_menu\n", said.ToString());
		Round(1, 0, 0);
		Assert.Contains("sound: musik_air", said.ToString());
	}

	[Fact]
	public void CreditsAndHistoryOpenAndCloseAndExitQuits() {
		Engine.Load(1);
		Do("tap credit", "wait 0.4");
		Assert.True(Shows("panel_credit"));
		Do("tap tutup_credit", "wait 0.4");
		Assert.False(Shows("panel_credit"));
		Do("tap history", "wait 0.4");
		Assert.True(Shows("panel_history"));
		Do("tap tutup_history", "wait 0.4");
		Assert.False(Shows("panel_history"));
		// Exit quits after more than 0.3 s and by 0.4 s.
		Do("tap exit", "wait 0.3");
		Assert.False(Engine.quit);
		Do("wait 0.1");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void HistoryListsTheCollectedAnimalsAndDescribesOne() {
		// Collected means a nonzero star count under the current language's prefix: the six land
		// animals, then water animals 0 and 3. 0air1 belongs to language 0 and is left out.
		GM.bahasa = 1;
		for (int i = 0; i < 6; i++) PlayerPrefs.SetInt("1darat" + i, 1);
		PlayerPrefs.SetInt("1air0", 2);
		PlayerPrefs.SetInt("1air3", 1);
		PlayerPrefs.SetInt("0air1", 1);
		Engine.Load(1);
		Do("tap history", "wait 0.4");
		// Items follow habitat, then animal index, and their sprite names stay the same in either
		// language.
		Assert.Equal(new[] { "sapi", "kucing", "singa", "kuda", "panda", "badak", "paus", "udang" },
			Enumerable.Range(0, 8).Select(i => Sprite("item" + i)));
		Assert.False(Shows("item8"));
		Assert.True(Shows("layout1"));
		Assert.False(Shows("layout0") || Shows("layout2"));
		Do("tap item7");
		// In English the description uses the text_ and title_ objects, not the teks_ one.
		Assert.True(Shows("text_shrimp") && Shows("title_shrimp"));
		Assert.False(Shows("teks_udang"));
		Assert.Equal("udang", Sprite("hewan"));
		Assert.Equal("latar_air", Sprite("latar"));
		Do("tap tutup_deskripsi", "wait 0.4");
		Assert.False(Shows("deskripsi"));
		Do("tap history", "wait 0.4", "tap item0");
		Assert.True(Shows("text_cow"));
		Assert.False(Shows("text_shrimp"));
		Assert.Equal("latar_darat", Sprite("latar"));
		// The slider is expected at one minus the scroll value: 0.25 gives 0.75.
		Do("scroll 0.25", "wait 0.1");
		Assert.Equal(0.75f, Shown("slider").GetComponent<Slider>().value);
		// A list of 6 or 12 slots shows only the habitats that fill it.
		for (int i = 0; i < 6; i++) PlayerPrefs.SetInt("1air" + i, 1);
		// Now 13 animals are collected (6 land, 6 water, 1 air), so a 6-slot list can be filled by
		// land alone and a 12-slot list by land and water.
		PlayerPrefs.SetInt("1udara0", 1);
		ItemHistory full = Shown("panel_history").GetComponent<ItemHistory>();
		foreach (int slots in new[] { 6, 12 }) {
			ItemHistory list = new GameObject("list").AddComponent<ItemHistory>();
			list.Items = Enumerable.Range(0, slots).Select(i => new GameObject("slot").AddComponent<Image>().gameObject).ToArray();
			(list.darat, list.air, list.udara) = (full.darat, full.air, full.udara);
			// One frame lets the new components fill their slots.
			Engine.Frame();
			Assert.All(list.Items, item => Assert.NotNull(item.GetComponent<Image>().sprite));
		}
		// Any console output containing error fails the test.
		Assert.DoesNotContain("error", said.ToString());
	}

	[Fact]
	public void RoundIsSetUpForHabitatLanguageAndAnimal() {
		// Marking the tutorial as seen keeps the round from pausing for it, which
		// TutorialStopsAtItsLettersAndShowsTheHand shows it does otherwise.
		PlayerPrefs.SetInt("tutorial", 1);
		GM.indexHabitat = 1;
		GM.bahasa = 1;
		Engine.Load(2);
		// Habitat 1, language 1, animal 0 gives POPE, and indexJawaban must hold the same values
		// as SEair[1].
		Assert.Equal(new[] { "P", "O", "P", "E" }, GM.jawaban);
		Assert.Equal(GM.SEair[1], GM.indexJawaban);
		Assert.True(Shows("jawaban_pope"));
		Assert.Equal(new[] { "paus", "ikan", "latar_air" }, new[] { "karakter", "makanan", "latar" }.Select(Sprite));
		Assert.True(Shows("name_pope"));
		// At 4.9 s the preview still runs, with status standby and nothing falling. By 5.1 s play
		// has begun and the preview is hidden.
		Do("wait 4.9");
		Assert.Equal(GM.GameStatus.standby, GM.status);
		Assert.Empty(Falling());
		Do("wait 0.2");
		Assert.Equal(GM.GameStatus.playing, GM.status);
		Assert.False(Shows("preview"));
		Assert.Equal("air", Shown("background").GetComponent<SpriteRenderer>().sprite.name);
		// Worked numbers: 1920 × 10 / 1080 ≈ 17.78, so the scale is (1777.8 + 2) / 668 ≈ 2.664.
		// The right wall sits at 17.78 / 2 + 0.5 ≈ 9.39, and the left one mirrors it.
		Assert.Equal((1920 * 10f / 1080 * 100 + 2) / 668f, Shown("background").transform.localScale.x, 3);
		Assert.Equal(1920 * 10f / 1080 / 2 + 0.5f, Shown("dinding_kanan").transform.position.x, 3);
		Assert.Equal(-Shown("dinding_kanan").transform.position.x, Shown("dinding_kiri").transform.position.x);
		Assert.Equal("paus", Shown("pemain").GetComponent<SpriteRenderer>().sprite.name);
		// Hearts take the animal's own sprite; nyawa3 is the one that empties first, as the
		// catching test shows.
		Assert.Equal("nyawa_paus", Sprite("nyawa3"));
	}

	[Fact]
	public void PlayerMovesWithTheHeldArrowWhilePlaying() {
		PlayerPrefs.SetInt("tutorial", 1);
		Engine.Load(2);
		Do("hold kanan", "wait 1", "release kanan");
		// Holding the arrow during the preview moves nothing.
		Assert.Equal(0, Player.position.x);
		Do("wait 4.1", "hold kanan", "wait 1");
		float x = Player.position.x;
		// One second of held right arrow after play starts moves the player about six units.
		Assert.InRange(x, 5.5f, 6.5f);
		Do("hold kiri", "wait 0.5");
		// With kiri held while kanan is still held, the player keeps moving right.
		Assert.True(Player.position.x > x);
		Do("release kiri", "wait 0.1");
		x = Player.position.x;
		Do("wait 0.5");
		// After release the player stops within 0.1 s and stays put.
		Assert.Equal(x, Player.position.x);
	}

	[Fact]
	public void CatchingFillsSlotsCostsHeartsAndFeeds() {
		PlayerPrefs.SetInt("tutorial", 1);
		Round(0, 0, 2);
		// Habitat 0, language 0, animal 2 gives BADAK.
		Assert.Equal(new[] { "B", "A", "D", "A", "K" }, GM.jawaban);
		Catch("A");
		// The first A fills the first open A slot, index 1; the A at index 3 stays open until the
		// next A.
		Assert.Equal(new[] { false, true, false, false, false }, GM.statusjawaban);
		Assert.Equal(new[] { "kotak_kosong", "kotak_A", "kotak_kosong" }, new[] { "kotak0", "kotak1", "kotak3" }.Select(Sprite));
		Assert.True(Shows("buble"));
		// The bubble is placed at the world point of the filled slot's screen position; only x is
		// compared.
		Vector3 bubble = Camera.main.ScreenToWorldPoint(Shown("kotak1").transform.position);
		Assert.Equal(bubble.x, Shown("buble").transform.position.x);
		Catch("A");
		Assert.True(GM.statusjawaban[3]);
		// A letter outside the word costs one heart, taking health from 3 to 2, and empties
		// nyawa3.
		Catch("Z");
		Assert.Equal(2, GM.health);
		Assert.Equal("nyawa_kosong_badak", Sprite("nyawa3"));
		Assert.Equal("nyawa_badak", Sprite("nyawa2"));
		// After two catches of rumput, health is back at 3 and nyawa3 is full again.
		Catch("rumput");
		Catch("rumput");
		Assert.Equal(3, GM.health);
		Assert.Equal("nyawa_badak", Sprite("nyawa3"));
		// One daging takes health from 3 straight to 0 and shows failed.
		Catch("daging");
		Assert.Equal(0, GM.health);
		Assert.True(Shows("failed"));
	}

	[Fact]
	public void LettersFallInTheLanesAndFoodOnlyOnceTwoSlotsAreFilled() {
		PlayerPrefs.SetInt("tutorial", 1);
		Engine.Load(2);
		Do("wait 4.9");
		Assert.Empty(Falling());
		Do("wait 0.2", "hold kanan", "wait 3", "release kanan", "wait 60");
		List<Font> falling = Falling();
		// Letters fall only at x = −4, 0 and 4, and with no slot filled no food falls, even in 60
		// s.
		Assert.Equal(new[] { -4f, 0f, 4f }, falling.Select(f => f.transform.position.x).Distinct().OrderBy(x => x));
		Assert.All(falling, f => Assert.False(f.isMakanan));
		// Both letters of the word and letters outside it fall.
		Assert.Contains(falling, f => GM.jawaban.Contains(f.font));
		Assert.Contains(falling, f => !GM.jawaban.Contains(f.font));
		// The test counts on S and A being letters of the word for habitat, language and animal 0.
		// Catching them fills two slots, after which food falls within 120 s.
		Catch("S");
		Catch("A");
		Do("wait 120");
		Assert.Contains(Falling(), f => f.isMakanan);
	}

	[Fact]
	public void ClearingSavesTheBestStarsAndFailingShowsFailed() {
		Round(0, 0, 2);
		// Stars traced: one wrong letter leaves 2 stars and none leaves 3. Two wrong letters keep
		// the saved count at the best so far, 3, and three wrong letters end the round as failed.
		Catch("Z");
		CatchWord();
		Assert.True(Shows("cleared"));
		Assert.Equal("bintang2", Sprite("bintang"));
		Assert.Equal(2, PlayerPrefs.GetInt("0darat2"));
		// Clearing a round also records the tutorial as done.
		Assert.Equal(1, PlayerPrefs.GetInt("tutorial"));
		Assert.EndsWith("sound stops: musik_darat\nsound: menang\n", said.ToString());
		// Replay reloads the round, and 5.4 s takes it past the preview.
		Do("tap replay", "wait 5.4");
		CatchWord();
		Assert.Equal("bintang3", Sprite("bintang"));
		Assert.Equal(3, PlayerPrefs.GetInt("0darat2"));
		Do("tap replay", "wait 5.4");
		Catch("Z");
		Catch("Z");
		CatchWord();
		Assert.Equal(3, PlayerPrefs.GetInt("0darat2"));
		Do("tap replay", "wait 5.4");
		Catch("Z");
		Catch("Z");
		Catch("Z");
		Assert.True(Shows("failed"));
		Assert.False(Shows("cleared"));
		Assert.Equal(GM.GameStatus.gameover, GM.status);
		Assert.EndsWith("sound: kalah\n", said.ToString());
	}

	[Fact]
	public void TutorialStopsAtItsLettersAndShowsTheHand() {
		Round(0, 0, 2);
		// After the preview the player moves right for 1.5 s. Play still runs at 3.8 s and is
		// paused by 4.0 s, with the background's red at 0.25 and only the left hand shown.
		Do("hold kanan", "wait 1.5", "release kanan", "wait 2.3");
		Assert.Equal(GM.GameStatus.playing, GM.status);
		Do("wait 0.2");
		Assert.Equal(GM.GameStatus.pause, GM.status);
		Assert.Equal(0.25f, Shown("background").GetComponent<SpriteRenderer>().color.r);
		Assert.True(Shows("tangan_kiri"));
		Assert.False(Shows("tangan_kanan"));
		// The pause lasts more than 2.8 s and ends by 3.1 s; then play and full colour return.
		Do("wait 2.8");
		Assert.Equal(GM.GameStatus.pause, GM.status);
		Do("wait 0.3");
		Assert.Equal(GM.GameStatus.playing, GM.status);
		Assert.Equal(1f, Shown("background").GetComponent<SpriteRenderer>().color.r);
		Do("wait 20");
		List<Font> spawns = Falling();
		// The first spawns, in order: a tutor letter of the word in lane −4, then a non-tutor
		// letter from Z, V, X, Q in lane 0. Next come tutor food rumput in lane 0 and a tutor word
		// letter in lane 4, then a fifth spawn without the tutor flag.
		Assert.Equal(new[] { true, false, true, true, false }, spawns.Take(5).Select(f => f.tutor));
		Assert.Equal(new[] { -4f, 0f, 0f, 4f }, spawns.Take(4).Select(f => f.transform.position.x));
		Assert.Contains(spawns[0].font, GM.jawaban);
		Assert.Contains(spawns[1].font, new[] { "Z", "V", "X", "Q" });
		Assert.Equal("rumput", spawns[2].gameObject.name);
		Assert.Contains(spawns[3].font, GM.jawaban);
	}

	[Fact]
	public void RoundButtonsPauseReplayGoOnAndLeave() {
		PlayerPrefs.SetInt("tutorial", 1);
		Round(0, 0, 4);
		// Pausing sets timeScale to 0; play restores it to 1 and sets status to playing.
		Do("tap pause", "wait 0.3");
		Assert.Equal(0, Time.timeScale);
		Assert.True(Shows("paused"));
		Do("tap play", "wait 0.4");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Shows("paused"));
		Assert.Equal(GM.GameStatus.playing, GM.status);
		// Replay from pause shows the preview again and restores timeScale to 1.
		Do("tap pause", "wait 0.3", "tap replay", "wait 0.3");
		Assert.True(Shows("preview"));
		Assert.Equal(1, Time.timeScale);
		Do("wait 5");
		CatchWord();
		// next after clearing animal 4 loads animal 5 of the same habitat.
		Do("tap next", "wait 0.3");
		Assert.Equal(5, GM.indexhewan);
		Assert.Equal(2, Application.loadedLevel);
		Do("wait 5.1");
		CatchWord();
		// Only land animals 4 and 5 have stars at this point, so water is still shut. next goes
		// back to the menu on the Land panel, without Language or Loading.
		Do("tap next", "wait 0.3");
		Assert.Equal(1, Application.loadedLevel);
		Assert.True(Shows("Land"));
		Assert.False(Shows("Language") || Shows("Loading"));
		// With all six land animals starred, next from land animal 5 now opens water animal 0 in
		// scene 2.
		for (int i = 0; i < 5; i++) PlayerPrefs.SetInt("0darat" + i, 1);
		Do("tap darat5", "wait 5.2");
		CatchWord();
		Do("tap next", "wait 0.3");
		Assert.Equal((1, 0), (GM.indexHabitat, GM.indexhewan));
		Assert.Equal(2, Application.loadedLevel);
		// menu from pause returns to the menu on the current habitat's panel, Water.
		Do("wait 5.1", "tap pause", "wait 0.3", "tap menu", "wait 0.3");
		Assert.Equal(1, Application.loadedLevel);
		Assert.True(Shows("Water"));
		Assert.False(Shows("Language"));
	}

	[Fact]
	public void TablesAgree() {
		// Each order table must be a permutation of 0 to 5, so each of the six animals appears
		// once.
		foreach (int[] order in new[] { GM.UIdarat, GM.UEdarat, GM.UIair, GM.UEair, GM.UIudara, GM.UEudara }) {
			Assert.Equal(Enumerable.Range(0, 6), order.OrderBy(i => i));
		}
		var words = new[] { (GM.Sdarat, GM.Jdarat), (GM.SEdarat, GM.JEdarat), (GM.Sair, GM.Jair), (GM.SEair, GM.JEair), (GM.Sudara, GM.Judara), (GM.SEudara, GM.JEudara) };
		foreach ((int[][] letters, string[][] word) in words) {
			// Letter indexes count from 0 for A, so 15 gives P. Each row must spell the string row
			// at the same index.
			for (int k = 0; k < 6; k++) Assert.Equal(word[k], letters[k].Select(i => ((char)('A' + i)).ToString()));
		}
		// Each food index of the three habitats must be a valid index into arrayMakanan.
		Assert.All(GM.FDarat.Concat(GM.FAir).Concat(GM.FUdara), i => Assert.InRange(i, 0, GM.arrayMakanan.Length - 1));
	}
}
