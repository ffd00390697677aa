// The host's part of the game, which Unity's editor and player do in the real one: the Splash,
// Menu and Gameplay scenes built in code, with every script placed and its fields set as the
// Inspector would set them, and a player's typed commands passed on. Art and sound are blank
// placeholders named after what they show.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using GM = GameMaster.GameMaster;

public static class Scenes {
	/// <summary>
	/// Habitat names in index order. Every table below is indexed by the same habitat number h, so
	/// index h in any table must mean the same habitat as habitats[h].
	/// </summary>
	static readonly string[] habitats = GM.habitat;
	/// <summary>
	/// Per-habitat word lists, where each word is an array of letter strings. J feeds the
	/// Indonesian art and texts and JE the English ones.
	/// </summary>
	static readonly string[][][] J = { GM.Jdarat, GM.Jair, GM.Judara }, JE = { GM.JEdarat, GM.JEair, GM.JEudara };
	/// <summary>
	/// Per-habitat maps from an animal button's slot i to a word index. UI picks into J and F, and
	/// UE picks into JE (see Animals).
	/// </summary>
	static readonly int[][] UI = { GM.UIdarat, GM.UIair, GM.UIudara }, UE = { GM.UEdarat, GM.UEair, GM.UEudara };
	/// <summary>
	/// Per-habitat maps from a word index to an index into GM.arrayMakanan.
	/// </summary>
	static readonly int[][] F = { GM.FDarat, GM.FAir, GM.FUdara };

	/// <summary>
	/// The list position is the build index. Program loads index 0, so Splash must stay first.
	/// Application.LoadLevel(string) looks scenes up by these names.
	/// </summary>
	public static void Register() {
		Engine.scenes.Clear();
		Engine.scenes.Add(("Splash", BuildSplash));
		Engine.scenes.Add(("Menu", BuildMenu));
		Engine.scenes.Add(("Gameplay", BuildGameplay));
	}

	/// <summary>One command a line: tap, hold, release, scroll, wait or look.</summary>
	public static void Command(string line) {
		// Splits into at most two parts, so the argument keeps any inner spaces. A blank line
		// gives no words, so FirstOrDefault is null and the command is ignored silently.
		string[] words = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
		string arg = words.Length > 1 ? words[1] : "";
		switch (words.FirstOrDefault()) {
			case null: return;
			// On returns null after printing that the object is missing, so ?. skips the call.
			case "tap": On<Button>(arg)?.onClick.Invoke(); return;
			case "hold": On<Tombol>(arg)?.OnPointerDown(new PointerEventData()); return;
			case "release": On<Tombol>(arg)?.OnPointerUp(new PointerEventData()); return;
			// The when guard makes a bad number fall through to "unknown command". The invariant
			// culture means "0.5" always parses with a dot.
			case "scroll" when float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out float value):
				// Only the object named "scrollbar", which History builds, can be scrolled.
				Scrollbar scrollbar = On<Scrollbar>("scrollbar");
				if (scrollbar != null) scrollbar.value = value;
				return;
			case "wait" when float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds):
				// Engine.Run rounds to whole frames of 1/60 s. For example, "wait 1" runs 60
				// frames and "wait 0.005" runs none.
				Engine.Run(seconds);
				return;
			case "look": Look(); return;
		}
		// Reached for unknown verbs, and for scroll or wait with an unparsable number.
		Console.WriteLine("unknown command: " + line);
	}

	static T On<T>(string name) {
		// Picks the first object in creation order whose name matches and that is active and has a
		// T. Several panels hold a "replay" or "menu" button, so only the one on a shown panel is
		// found.
		GameObject found = Engine.objects.Find(o => o.name == name && o.activeInHierarchy && o.GetComponent<T>() != null);
		if (found == null) Console.WriteLine(name + " is not on screen");
		return found == null ? default : found.GetComponent<T>();
	}

	/// <summary>
	/// Prints each active object with its enabled Image sprite, or failing that its world sprite
	/// and position. It then prints the names that tap and hold accept.
	/// </summary>
	static void Look() {
		foreach (GameObject o in Engine.objects.Where(o => o.activeInHierarchy)) {
			Image image = o.GetComponent<Image>();
			SpriteRenderer world = o.GetComponent<SpriteRenderer>();
			if (image != null && image.enabled) Console.WriteLine(o.name + ": " + image.sprite?.name);
			else if (world != null) Console.WriteLine(o.name + ": " + world.sprite?.name + " at " + world.transform.position);
		}
		Console.WriteLine("buttons: " + Names<Button>());
		Console.WriteLine("hold: " + Names<Tombol>());
	}

	/// <summary>
	/// Distinct collapses objects that share a name into one entry.
	/// </summary>
	static string Names<T>() =>
		string.Join(", ", Engine.objects.Where(o => o.activeInHierarchy && o.GetComponent<T>() != null).Select(o => o.name).Distinct());

	static void BuildSplash() {
		GameObject canvas = Obj("Splash");
		// isSplash marks this Splash as the one that shows the logos. The loader Splash made by
		// Loading leaves it unset.
		Splash splash = canvas.AddComponent<Splash>();
		splash.isSplash = true;
		splash.splash = Ui("splash", canvas, "splash", false);
		splash.SplashImage = new[] { Art("logo_pembuat"), Art("logo_game") };
		// A null sprite means the Image sprite is named after the object, here "loading".
		splash.Loading = Ui("loading", canvas, null, false);
	}

	static void BuildMenu() {
		GameObject canvas = Obj("Menu");
		PanelManager panels = canvas.AddComponent<PanelManager>();
		MusikMenu musik = canvas.AddComponent<MusikMenu>();
		musik.playerSfx = Audio("sfx", "klik");
		musik.playerBgm = Audio("bgm", "musik_menu");
		// The title sprites are given in Indonesian-then-English order.
		Ui("judul", canvas).AddComponent<KontrolBahasa>().sprite = new[] { Art("judul_indonesia"), Art("judul_english") };

		GameObject play = Tap("play", canvas, panels.PlayButton);
		// Hidden child of play that the second listener on play passes to panels.Buble.
		GameObject pressed = Ui("play_tekan", play, null, false);
		play.GetComponent<Button>().onClick.AddListener(() => panels.Buble(pressed));
		Tap("setting", canvas, panels.SettingToggle);
		// Made before the sfx and bgm buttons so their lambdas can capture them. Both start
		// hidden.
		GameObject sfxMuted = Ui("buble_sfx", canvas, "sfx_mati", false), bgmMuted = Ui("buble_bgm", canvas, "bgm_mati", false);
		panels.sfx = Tap("sfx", canvas, () => panels.Sfx(sfxMuted));
		panels.bgm = Tap("bgm", canvas, () => panels.Bgm(bgmMuted));
		// SetActive during a scene build only records the flag. Load then skips waking these
		// buttons and their icons because they are not active in the hierarchy.
		panels.sfx.SetActive(false);
		panels.bgm.SetActive(false);
		// MusikMenu and PanelManager share the same icon object.
		musik._sfx = panels._sfx = Ui("_sfx", panels.sfx, "ikon_sfx");
		musik._bgm = panels._bgm = Ui("_bgm", panels.bgm, "ikon_bgm");
		Tap("credit", canvas, () => panels.Credit(true));
		Tap("history", canvas, () => panels.ShowHistory(true));
		GameObject exit = Tap("exit", canvas, panels.Exit);
		GameObject exitIcon = Ui("exit_ikon", exit);
		exit.GetComponent<Button>().onClick.AddListener(() => panels.image(exitIcon));

		panels.Habitat = Ui("Habitat", canvas, "panel_habitat", false);
		Tap("darat", panels.Habitat, () => panels.PilihHabitat("darat"));
		// The first habitat gets no EnableHabitat. Each later one gets one, keyed to the habitat
		// before it. For example, at h = 1, prevhabitat is habitats[0] and the locked sprite is
		// habitats[1] + "_terkunci".
		for (int h = 1; h < 3; h++) {
			// The loop copies the name into a local so each lambda captures its own habitat.
			// Capturing h would read 3 after the loop and index past the array.
			string habitat = habitats[h];
			EnableHabitat locked = Tap(habitat, panels.Habitat, () => panels.PilihHabitat(habitat)).AddComponent<EnableHabitat>();
			locked.prevhabitat = habitats[h - 1];
			locked.disable = Art(habitat + "_terkunci");
		}
		Tap("tutup_habitat", panels.Habitat, panels.backHabitat);
		// Only the first habitat's back button calls PilihHewan(false). The other two call
		// CancelSelectHewan.
		panels.Land = Animals(canvas, "Land", 0, () => panels.PilihHewan(false));
		panels.Water = Animals(canvas, "Water", 1, panels.CancelSelectHewan);
		panels.Air = Animals(canvas, "Air", 2, panels.CancelSelectHewan);
		panels.credit = Ui("panel_credit", canvas, "kredit", false);
		Tap("tutup_credit", panels.credit, () => panels.Credit(false));
		panels.history = History(canvas, () => panels.ShowHistory(false));
		// Unlike the other panels, the language panel starts visible, and it has an Animator.
		panels.Language = Ui("Language", canvas, "panel_bahasa");
		panels.animLanguage = panels.Language.AddComponent<Animator>();
		Tap("indonesia", panels.Language, () => panels.SelectLanguage("indonesia"));
		Tap("english", panels.Language, () => panels.SelectLanguage("english"));
		panels.Loading = Loading(canvas);
	}

	/// <summary>A habitat's six animal buttons in play order, and its back button.</summary>
	static GameObject Animals(GameObject canvas, string name, int h, Action back) {
		GameObject panel = Ui(name, canvas, "panel_" + habitats[h], false);
		for (int i = 0; i < 6; i++) {
			GameObject button = Tap(habitats[h] + i, panel);
			TombolHewan animal = button.AddComponent<TombolHewan>();
			button.GetComponent<Button>().onClick.AddListener(animal.Pilih);
			animal.index = i;
			animal.habitat = habitats[h];
			// The slot is remapped before the lookup. If UI[h][i] were 3, the food would be
			// F[h][3] and the Indonesian art Word(J[h][3]). The English art goes through UE
			// instead, so the two languages can order the words differently.
			animal.makanan = F[h][UI[h][i]];
			animal.Ind = Art(Word(J[h][UI[h][i]]));
			animal.Ing = Art(Word(JE[h][UE[h][i]]));
			animal.Gbintang = Ui("bintang_" + habitats[h] + i, button).GetComponent<Image>();
			// Four sprites, bintang0 to bintang3, indexed by star count from 0 to 3.
			animal.Sbintang = Arts(stars => "bintang" + stars, 4);
		}
		Tap("tutup_" + habitats[h], panel, back);
		return panel;
	}

	static GameObject History(GameObject canvas, Action close) {
		GameObject panel = Ui("panel_history", canvas, null, false);
		ItemHistory items = panel.AddComponent<ItemHistory>();
		ScrollChooser chooser = panel.AddComponent<ScrollChooser>();
		ScrollControll control = panel.AddComponent<ScrollControll>();
		control.scroll = Obj("scrollbar", panel).AddComponent<Scrollbar>();
		control.slider = Obj("slider", panel).AddComponent<Slider>();
		// Seven hidden layout objects, layout0 to layout6.
		chooser.Scroll = Enumerable.Range(0, 7).Select(i => Ui("layout" + i, panel, null, false)).ToArray();
		// Select hands each lambda its own i, so item n calls pilih(n), for n from 0 to 17.
		items.Items = Enumerable.Range(0, 18).Select(i => Tap("item" + i, panel, () => chooser.pilih(i))).ToArray();
		// Hidden only after all the lambdas are wired.
		foreach (GameObject item in items.Items) item.SetActive(false);
		items.darat = Pictures(0);
		items.air = Pictures(1);
		items.udara = Pictures(2);
		// 18 sprites in habitat order. Animal k of habitat h sits at index 6h + k.
		chooser.spriteHewan = Pictures(0).Concat(Pictures(1)).Concat(Pictures(2)).ToArray();
		chooser.spriteBg = habitats.Select(h => Art("latar_" + h)).ToArray();
		chooser.Deskripsi = Ui("deskripsi", panel, null, false);
		chooser.Deskripsi.AddComponent<Deskripsi>();
		chooser.Bg = Ui("latar", chooser.Deskripsi);
		chooser.Hewan = Ui("hewan", chooser.Deskripsi);
		// Flattens every habitat's words in habitat order, one hidden object per word. These line
		// up with spriteHewan only while each word list has exactly six words.
		chooser.judulInd = Texts(chooser.Deskripsi, "judul_", J.SelectMany(words => words));
		chooser.teksInd = Texts(chooser.Deskripsi, "teks_", J.SelectMany(words => words));
		chooser.judulIng = Texts(chooser.Deskripsi, "title_", JE.SelectMany(words => words));
		chooser.teksIng = Texts(chooser.Deskripsi, "text_", JE.SelectMany(words => words));
		Tap("tutup_deskripsi", chooser.Deskripsi, chooser.cancel);
		Tap("tutup_history", panel, close);
		return panel;
	}

	static void BuildGameplay() {
		// The canvas carries the "buble" tag. A search by that tag finds the canvas, not the
		// Untagged buble object made below.
		GameObject canvas = Obj("UI", null, true, "buble");
		GameplaySetting setting = canvas.AddComponent<GameplaySetting>();
		GamePlayButton buttons = canvas.AddComponent<GamePlayButton>();
		MusikGameplay musik = canvas.AddComponent<MusikGameplay>();
		musik.sfx = Audio("sfx", "klik");
		musik.bgm = Audio("bgm", null);
		// One music clip per habitat, in habitat order. The bgm source starts with no clip.
		musik.bg = habitats.Select(h => new AudioClip { name = "musik_" + h }).ToArray();
		// These four sources are kept in no field. They can only be found by their tags: true,
		// wrong, clear and fail.
		Audio("true", "benar");
		Audio("wrong", "salah");
		Audio("clear", "menang");
		Audio("fail", "kalah");

		GameObject background = World("background", habitats[0], null, "background");
		BackgroundSetting setBackground = background.AddComponent<BackgroundSetting>();
		// One background sprite per habitat, each named after its habitat.
		setBackground.BgSprite = habitats.Select(Art).ToArray();
		// The walls have no Rigidbody2D. The engine only tests pairs whose first collider has a
		// body, so a wall registers only against bodies such as the player.
		setBackground.kanan = Wall("dinding_kanan");
		setBackground.kiri = Wall("dinding_kiri");
		GameObject player = World("pemain", null);
		// The camera spans y from -5 to 5, so the player starts 1.5 units above the bottom edge.
		player.transform.position = new Vector3(0, -3.5f, 0);
		player.AddComponent<Rigidbody2D>();
		player.AddComponent<CircleCollider2D>().radius = 0.8f;
		Control control = player.AddComponent<Control>();
		control.speed = 6;
		control.darat = Pictures(0);
		control.air = Pictures(1);
		control.udara = Pictures(2);
		setting.buble = World("buble", "buble", null, "Untagged", false);
		setting.buble.AddComponent<Buble>();

		// One hidden answer group per word, for both languages of each habitat.
		setting.darat = Answers(canvas, J[0]);
		setting.air = Answers(canvas, J[1]);
		setting.udara = Answers(canvas, J[2]);
		setting.land = Answers(canvas, JE[0]);
		setting.water = Answers(canvas, JE[1]);
		setting.Air = Answers(canvas, JE[2]);
		// Three hearts, numbered 1 to 3. Each holds six filled and six empty sprites per habitat,
		// one per animal in slot order.
		for (int n = 1; n <= 3; n++) {
			Health heart = Ui("nyawa" + n, canvas).AddComponent<Health>();
			heart.healthke = n;
			heart.daratIsi = Arts(k => "nyawa_" + Word(J[0][k]));
			heart.airIsi = Arts(k => "nyawa_" + Word(J[1][k]));
			heart.udaraIsi = Arts(k => "nyawa_" + Word(J[2][k]));
			heart.daratKosong = Arts(k => "nyawa_kosong_" + Word(J[0][k]));
			heart.airKosong = Arts(k => "nyawa_kosong_" + Word(J[1][k]));
			heart.udaraKosong = Arts(k => "nyawa_kosong_" + Word(J[2][k]));
		}
		GameObject right = Ui("kanan", canvas), left = Ui("kiri", canvas);
		right.AddComponent<Tombol>().kanan = true;
		left.AddComponent<Tombol>();
		// These are screen pixels on the 1920-wide canvas, so the buttons sit near the right and
		// left edges.
		right.transform.position = new Vector3(1700, 150, 0);
		left.transform.position = new Vector3(220, 150, 0);
		GameObject pause = Tap("pause", canvas, buttons.Pause);
		GameObject pauseIcon = Ui("pause_ikon", pause);
		pause.GetComponent<Button>().onClick.AddListener(() => buttons.image(pauseIcon));

		setting.cleared = Ui("cleared", canvas, "panel_menang", false);
		setting.Gbintang = Ui("bintang", setting.cleared).GetComponent<Image>();
		// Three sprites, bintang1 to bintang3, so index s holds the sprite named for s + 1.
		setting.Sbintang = Arts(stars => "bintang" + (stars + 1), 3);
		GameObject next = Tap("next", setting.cleared, buttons.Next);
		GameObject nextPressed = Ui("next_tekan", next, null, false);
		next.GetComponent<Button>().onClick.AddListener(() => buttons.Buble(nextPressed));
		Tap("replay", setting.cleared, buttons.Replay);
		Tap("menu", setting.cleared, buttons.BackMenu);
		setting.failed = Ui("failed", canvas, "panel_kalah", false);
		Tap("replay", setting.failed, buttons.Replay);
		// The failed panel's menu button calls Menu, while the cleared and paused panels call
		// BackMenu.
		Tap("menu", setting.failed, buttons.Menu);
		// GameplaySetting and GamePlayButton share the same paused panel.
		setting.paused = buttons.paused = Ui("paused", canvas, "panel_jeda", false);
		Tap("play", setting.paused, buttons.Play);
		Tap("replay", setting.paused, buttons.Replay);
		Tap("menu", setting.paused, buttons.BackMenu);

		GameObject tutor = Obj("tutor", null, true, "tutor");
		Tangan hands = tutor.AddComponent<Tangan>();
		hands.kanan = World("tangan_kanan", "tangan", tutor, "Untagged", false);
		hands.kiri = World("tangan_kiri", "tangan", tutor, "Untagged", false);
		// One Jajal per hand, linking the hand's transform to its on-screen button.
		foreach ((GameObject hand, GameObject button) in new[] { (hands.kanan, right), (hands.kiri, left) }) {
			Jajal place = tutor.AddComponent<Jajal>();
			// The cast holds because Ui replaced the button's Transform with a RectTransform.
			place.rect = (RectTransform)button.transform;
			place.trans = hand.transform;
		}

		Spawner spawner = Obj("spawner").AddComponent<Spawner>();
		// The inactive parent keeps every prefab out of Awake, Update and physics. Instantiate
		// copies have no parent and so can be live.
		GameObject prefabs = Obj("prefab", null, false);
		// 26 letter prefabs, A to Z, tagged "soal". Range('A', 26) yields the character codes 65
		// to 90.
		spawner.soal = Enumerable.Range('A', 26).Select(c => Falling(((char)c).ToString(), "soal", prefabs)).ToArray();
		spawner.makanan = GM.arrayMakanan.Select(food => Falling(food, "makanan", prefabs)).ToArray();
		foreach (GameObject letter in spawner.soal) {
			letter.GetComponent<Font>().font = letter.name;
			letter.AddComponent<CircleCollider2D>();
			letter.AddComponent<Animator>();
		}
		for (int i = 0; i < spawner.makanan.Length; i++) {
			Font food = spawner.makanan[i].GetComponent<Font>();
			food.isMakanan = true;
			food.makanan = i;
			// Even-indexed foods get circle colliders and odd-indexed ones get boxes.
			if (i % 2 == 0) spawner.makanan[i].AddComponent<CircleCollider2D>();
			else spawner.makanan[i].AddComponent<BoxCollider2D>();
		}
		// Spawn points at y = 6, one unit above the top edge of the view.
		spawner.tempatSpawn = new[] { new Vector3(4, 6, 0), new Vector3(0, 6, 0), new Vector3(-4, 6, 0) };
		spawner.waktuspawn = 2;
		spawner.peluangjawaban = 5;

		Preview preview = Ui("preview", canvas).AddComponent<Preview>();
		preview.background = Ui("latar", preview.gameObject).GetComponent<Image>();
		preview.karakter = Ui("karakter", preview.gameObject).GetComponent<Image>();
		preview.prevMakanan = Ui("makanan", preview.gameObject).GetComponent<Image>();
		preview.backgroundArray = habitats.Select(h => Art("latar_" + h)).ToArray();
		preview.makanan = GM.arrayMakanan.Select(Art).ToArray();
		// For animal k, the food sprite F[0][k], named like the matching entry in preview.makanan.
		preview.makananDarat = Arts(k => GM.arrayMakanan[F[0][k]]);
		preview.makananAir = Arts(k => GM.arrayMakanan[F[1][k]]);
		preview.makananUdara = Arts(k => GM.arrayMakanan[F[2][k]]);
		preview.darat = Pictures(0);
		preview.air = Pictures(1);
		preview.udara = Pictures(2);
		preview.Tdarat = Texts(preview.gameObject, "nama_", J[0]);
		preview.Tair = Texts(preview.gameObject, "nama_", J[1]);
		preview.Tudara = Texts(preview.gameObject, "nama_", J[2]);
		preview.land = Texts(preview.gameObject, "name_", JE[0]);
		preview.water = Texts(preview.gameObject, "name_", JE[1]);
		preview.Air = Texts(preview.gameObject, "name_", JE[2]);
		// Adds the loading overlay and its loader. The returned object is not kept.
		Loading(canvas);
	}

	/// <summary>One answer group a word: a slot a letter, tagged "jawaban" + its index, across the top of the screen.</summary>
	static GameObject[] Answers(GameObject canvas, string[][] words) =>
		words.Select(word => {
			// The group starts hidden. Each slot is tagged "jawaban" plus its letter index.
			GameObject group = Obj("jawaban_" + Word(word), canvas, false);
			for (int i = 0; i < word.Length; i++) {
				GameObject slot = Ui("kotak" + i, group, "kotak_kosong", true, "jawaban" + i);
				// Centres the slots on x = 960, 120 pixels apart. For example, a five-letter word
				// puts slots at x = 720, 840, 960, 1080 and 1200, all at y = 980.
				slot.transform.position = new Vector3(960 + (i - (word.Length - 1) / 2f) * 120, 980, 0);
				Jawaban letter = slot.AddComponent<Jawaban>();
				// Reads back the "kotak_kosong" sprite that Ui just set.
				letter.jawabanKosong = slot.GetComponent<Image>().sprite;
				// The letter is used as stored, not lowercased.
				letter.jawabanIsi = Art("kotak_" + word[i]);
			}
			return group;
		}).ToArray();

	static GameObject Falling(string name, string tag, GameObject prefabs) {
		GameObject falling = World(name, name, prefabs, tag);
		// Each prefab's Font starts with speed 2. Instantiated copies carry the value over.
		falling.AddComponent<Font>().speed = 2;
		return falling;
	}

	static GameObject Wall(string name) {
		GameObject wall = Obj(name);
		// A 1-by-20 box placed at the origin.
		wall.AddComponent<BoxCollider2D>().size = new Vector3(1, 20, 0);
		wall.AddComponent<Wall>();
		return wall;
	}

	/// <summary>The loading overlay, hidden by a Splash that is not the splash.</summary>
	static GameObject Loading(GameObject canvas) {
		// Shown at start. The loader Splash, with isSplash left unset, is what hides it.
		GameObject loading = Ui("Loading", canvas, "loading");
		Obj("loader", canvas).AddComponent<Splash>().Loading = loading;
		return loading;
	}

	static GameObject Obj(string name, GameObject parent = null, bool active = true, string tag = "Untagged") {
		// The GameObject constructor adds the object to Engine.objects. The tag defaults to
		// "Untagged".
		GameObject made = new GameObject(name) { tag = tag };
		made.transform.parent = parent?.transform;
		made.SetActive(active);
		return made;
	}

	/// <summary>A UI object: a RectTransform in screen pixels and an Image, its sprite named after it unless said.</summary>
	static GameObject Ui(string name, GameObject parent, string sprite = null, bool active = true, string tag = "Untagged") {
		GameObject made = Obj(name, parent, active, tag);
		// Adding a RectTransform takes over the parent that Obj just set, so setting the parent
		// first is preserved.
		made.AddComponent<RectTransform>();
		made.AddComponent<Image>().sprite = Art(sprite ?? name);
		return made;
	}

	static GameObject Tap(string name, GameObject parent, params Action[] calls) {
		// The button's sprite is named "tombol_" + name. Each listener is added in the order
		// given.
		GameObject made = Ui(name, parent, "tombol_" + name);
		Button button = made.AddComponent<Button>();
		foreach (Action call in calls) button.onClick.AddListener(call);
		return made;
	}

	static GameObject World(string name, string sprite, GameObject parent = null, string tag = "Untagged", bool active = true) {
		GameObject made = Obj(name, parent, active, tag);
		// A null sprite name leaves the renderer without a sprite.
		made.AddComponent<SpriteRenderer>().sprite = sprite == null ? null : Art(sprite);
		return made;
	}

	static AudioSource Audio(string tag, string clip) {
		// A root object named "suara_" + tag, carrying that tag so it can be found by it.
		AudioSource source = Obj("suara_" + tag, null, true, tag).AddComponent<AudioSource>();
		source.clip = clip == null ? null : new AudioClip { name = clip };
		return source;
	}

	static GameObject[] Texts(GameObject parent, string prefix, System.Collections.Generic.IEnumerable<string[]> words) =>
		words.Select(word => Ui(prefix + Word(word), parent, null, false)).ToArray();

	/// <summary>The six animals of habitat h in slot order, by their Indonesian names.</summary>
	static Sprite[] Pictures(int h) => Arts(k => Word(J[h][k]));

	/// <summary>
	/// Builds count sprites, by default six. For example, Arts(s =&gt; "bintang" + s, 4) gives
	/// bintang0 to bintang3.
	/// </summary>
	static Sprite[] Arts(Func<int, string> name, int count = 6) => Enumerable.Range(0, count).Select(i => Art(name(i))).ToArray();

	/// <summary>
	/// Each call makes a new Sprite, so two sprites match only by name, never by reference.
	/// </summary>
	static Sprite Art(string name) => new Sprite { name = name };

	/// <summary>
	/// Joins the letters and lowercases them. For example, {"A", "B", "C"} becomes "abc".
	/// </summary>
	static string Word(string[] letters) => string.Concat(letters).ToLower();
}
