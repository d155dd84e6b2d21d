// The game's scene, built in code as the engine would load it: every object that the scripts'
// fields and arrays expect, wired as one scene holds them, with blank placeholder art and short
// sounds. The animation events that only the clips would call are hung on their triggers here.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Build fills this class's one shared list as it goes, wires each object's fields by hand, hangs
/// the animation events, and then gives every field still left null an object of its own before the
/// scene loads.
/// </summary>
public static class Scene
{
	/// <summary>
	/// Holds every MonoBehaviour that Add creates, so that Fill can go over each one at the end.
	/// Build clears it first, so after a second Build it holds only the new scene's scripts.
	/// </summary>
	static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();

	/// <summary>
	/// The parent is set before localPosition, so x and y count from the parent; with no parent
	/// they are world coordinates. For example, Obj("Menu", null, 0, 100) sits at (0, 100, 0). The
	/// active flag is applied last, so active false leaves a new object hidden from the start.
	/// </summary>
	static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, bool active = true)
	{
		var g = new GameObject(name);
		if (parent != null) g.transform.SetParent(parent.transform);
		g.transform.localPosition = new Vector3(x, y, 0);
		g.SetActive(active);
		return g;
	}

	/// <summary>
	/// All components pass through here, so each AudioSource gets its own half-second clip named
	/// after its object and each SpriteRenderer a sprite. Code that reads clip or sprite finds an
	/// object, and Sounds can set clip.length straight away.
	/// </summary>
	static Component Add(GameObject g, Type t)
	{
		Component c = g.AddComponent(t);
		if (c is MonoBehaviour m) scripts.Add(m);
		if (c is AudioSource a) a.clip = new AudioClip { name = g.name, length = 0.5f };
		if (c is SpriteRenderer s) s.sprite = new Sprite { name = "blank" };
		return c;
	}

	static T Add<T>(GameObject g) where T : Component, new() { return (T)Add(g, typeof(T)); }

	// A script on an object of its own, named after the script.
	static T Script<T>(GameObject parent = null) where T : Component, new() { return Add<T>(Obj(typeof(T).Name, parent)); }

	// Something to tap: a sprite with a collider.
	static GameObject Button(string name, GameObject parent, float x = 0, float y = 0)
	{
		GameObject g = Obj(name, parent, x, y);
		Add<SpriteRenderer>(g);
		Add<BoxCollider2D>(g);
		return g;
	}

	/// <summary>
	/// Puts the script T on the same object as the sprite and collider, so the tappable object and
	/// its script are one.
	/// </summary>
	static T Button<T>(string name, GameObject parent, float x = 0, float y = 0) where T : Component, new() { return Add<T>(Button(name, parent, x, y)); }

	/// <summary>
	/// Adds one AudioSource per length to the same object and returns them in the order given. For
	/// example, Sounds(g, 1, 4, 5, 6) gives four sources with clips of 1, 4, 5 and 6 seconds.
	/// </summary>
	static AudioSource[] Sounds(GameObject g, params float[] lengths)
	{
		var a = new AudioSource[lengths.Length];
		for (int i = 0; i < lengths.Length; i++) { a[i] = Add<AudioSource>(g); a[i].clip.length = lengths[i]; }
		return a;
	}

	// Gives each unset GameObject, engine component or sprite field of a script an object of its
	// own, named "object.field", under the script's object.
	static void Fill(MonoBehaviour m)
	{
		foreach (FieldInfo f in m.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			// Fields that Build already set are kept. Value-type fields never read as null, so
			// they are skipped too. Array fields and fields typed as a script match no branch
			// below and stay null.
			if (f.GetValue(m) != null) continue;
			Type t = f.FieldType;
			// For example, a script on object "TV" with an unset GameObject field X gets a new
			// child named "TV.X".
			string n = m.gameObject.name + "." + f.Name;
			if (t == typeof(GameObject)) f.SetValue(m, Obj(n, m.gameObject));
			else if (t == typeof(Sprite)) f.SetValue(m, new Sprite { name = n });
			else if (t == typeof(Transform)) f.SetValue(m, Obj(n, m.gameObject).transform);
			else if (typeof(Component).IsAssignableFrom(t) && t.Assembly == typeof(Component).Assembly && !typeof(MonoBehaviour).IsAssignableFrom(t))
				f.SetValue(m, Add(Obj(n, m.gameObject), t));
		}
	}

	/// <summary>
	/// Indexed by finger 0 to 4. The two arrays run in the same order: this one gives the
	/// HamleKontrol.parmak text, and FingerObjects gives the part used in object names.
	/// </summary>
	static readonly string[] FingerNames = { "Baş", "İşaret", "Orta", "Yüzük", "Serçe" };
	static readonly string[] FingerObjects = { "Bas", "Isaret", "Orta", "Yuzuk", "Serce" };
	// For hands 1..5: which fingers it shows and where its cut hands start in A_Eller.
	static readonly int[][] HandFingers = { null, new[] { 0, 1, 2, 3, 4 }, new[] { 1, 2, 3 }, new[] { 0, 1, 4 }, new[] { 0, 1, 2, 3, 4 }, new[] { 0, 1, 2, 3, 4 } };
	/// <summary>
	/// Hand h's palm takes cut hand HandFirstCut[h], and its finger j takes HandFirstCut[h] + 1 +
	/// j. Hand 1 uses 0 to 5. Hand 2 has three fingers and uses 6 to 9. Hand 3 uses 10 to 13, hand
	/// 4 uses 14 to 19, and hand 5 uses 20 to 25, so A_Eller needs 26 slots.
	/// </summary>
	static readonly int[] HandFirstCut = { 0, 0, 6, 10, 14, 20 };

	/// <summary>
	/// Builds the scene on the given PlayerPrefs file and loads it (Awake and OnEnable). The
	/// Facebook stand-in logs in as fbUser and keeps its scores in fbFile.
	/// </summary>
	public static oyunKontrol Build(string prefsFile, SystemLanguage language = SystemLanguage.English, int? seed = null,
		string fbUser = "Player", string fbFile = null)
	{
		// Runs before any object is made, and the script list is emptied with it.
		Engine.Reset(prefsFile);
		scripts.Clear();
		// Without a seed, Random is left in whatever state it had.
		if (seed.HasValue) UnityEngine.Random.InitState(seed.Value);
		Application.systemLanguage = language;
		Screen.width = 1280;
		Screen.height = 720;
		// Each Build starts logged out, with the given user and score file.
		FB.User = fbUser;
		FB.ScoreFile = fbFile;
		FB.IsLoggedIn = false;
		// The same key string goes to both oyunKontrol and basarimKontrol, so the two share one
		// value.
		const string hashKey = "scene-hash-key";

		// Main camera, the game controller and the services it reaches.
		GameObject kamera = Obj("Kamera");
		// Camera.main looks cameras up by this tag.
		kamera.tag = "MainCamera";
		// Shares x and y (0, 100) with the Menu object built below.
		kamera.transform.position = new Vector3(0, 100, -3);
		Add<Camera>(kamera);
		var oyun = Add<oyunKontrol>(kamera);
		oyun.hashKey = hashKey;
		GameObject kamera2d = Obj("Kamera2D");
		Add<Camera>(kamera2d);
		oyun._2dKamera = kamera2d;
		var ga = Script<GoogleAnalyticsV3>();
		var gc = Script<gamecenterKontrol>();
		var iap = Script<IAParaKontrol>();
		var ac = Script<AC_Script>();
		var esc = Script<escKontrol>();
		var bildirim = Script<NotificationTest>();
		// bildirim is not given to oyunKontrol; the loading screen takes it.
		oyun.googleAnalytics = ga; oyun.GC = gc; oyun.IAP = iap; oyun.AC = ac; oyun.ESC = esc;

		var dil = Script<dilKontrol>();
		var wow = Script<wowKontrol>();
		var fb = Script<fbKontrol>();
		var basarim = Script<basarimKontrol>();
		basarim.hashKey = hashKey; basarim.GC = gc;
		oyun.Basarim = basarim; oyun.wowScript = wow; oyun.FBK = fb;
		dil.WowController = wow;
		wow.oyun = oyun; wow.dilScript = dil; wow.FacebookController = fb;
		fb.oyun = oyun; fb.dKontrol = dil; fb.wowScript = wow;

		// Loading screen: its tips need as many pictures.
		var yukleme = Add<mdilKontrol>(Obj("Yukleme"));
		yukleme.NotificationScheduler = bildirim;
		// Five tip sprites, named Ipucu0 to Ipucu4.
		yukleme.spritelar = new Sprite[5];
		for (int i = 0; i < 5; i++) yukleme.spritelar[i] = new Sprite { name = "Ipucu" + i };

		// Sounds and music.
		var seyirci = Add<seyirciKontrol>(Obj("Seyirci"));
		// Nine sources on one object: five of 2 seconds, one of 3 and three of 1.
		Sounds(seyirci.gameObject, 2, 2, 2, 2, 2, 3, 1, 1, 1);
		var hamleSes = Add<hamlesesKontrol>(Obj("HamleSes"));
		// Three sources are added, but sesler keeps only the first.
		hamleSes.sesler = new[] { Sounds(hamleSes.gameObject, 0.01f, 0.01f, 0.01f)[0] };
		var muzik = Add<muzikKontrol>(Obj("muzikKontrol"));
		// Four music sources of 1, 4, 5 and 6 seconds; only the first becomes ses.muzikler.
		AudioSource[] parcalar = Sounds(muzik.gameObject, 1, 4, 5, 6);
		muzik.azBekle = 2;
		oyun.seyirciScript = seyirci; oyun.hamleSes = hamleSes;

		// Main menu.
		GameObject menu = Obj("Menu", null, 0, 100);
		oyun.MENU = menu;
		Animator goz = Add<Animator>(Obj("Goz"));
		oyun.Goz = goz;
		oyun.se_anim = Add<Animator>(Obj("Slogan", menu));
		oyun.se_g_anim = Add<Animator>(Obj("SloganGolge", menu));
		// The blocker starts inactive.
		oyun.Engelleyici = Obj("Engelleyici", null, 0, 0, false);
		Animator bicak = Add<Animator>(Obj("Bicak", menu));
		bicak.states["Bekle"] = "Bıçak Bekle";
		oyun.animatorBicak = bicak;

		// Settings and remove-ads menu.
		var ayarMenu = Add<anamenuKontrol>(Obj("AyarMenu", null, 0, 100));
		oyun.SettingsMenu = ayarMenu.gameObject;
		var ayarSekme = Button<tabKontrol>("AyarSekme", ayarMenu.gameObject);
		ayarSekme.islem = "Ayarlar"; ayarSekme.menuScript = ayarMenu;
		var reklamSekme = Button<tabKontrol>("ReklamSekme", ayarMenu.gameObject);
		reklamSekme.islem = "Reklamlar"; reklamSekme.menuScript = ayarMenu;
		ayarMenu.SettingsTab = ayarSekme.gameObject; ayarMenu.RemoveAdsTab = reklamSekme.gameObject;
		Add<SpriteRenderer>(Obj("AyarCarpi", ayarSekme.gameObject)).tag = "carpi";
		Add<SpriteRenderer>(Obj("kalp", reklamSekme.gameObject));
		Add<SpriteRenderer>(Obj("OneAl", reklamSekme.gameObject)).tag = "oneal";
		Button<anakapatKontrol>("AyarKapat", ayarMenu.gameObject).Menu = ayarMenu.gameObject;

		// Hint sets for the tutorial, one per hand, sized to its gaps.
		var tut = Add<tutorialKontrol>(Obj("Ipuclari"));
		tut.Tsure = 20;
		oyun.tutScript = tut;

		var ses = Script<sesKontrol>();
		var ayarlar = new Dictionary<ayar, string> { { ayar.Ses, "Ses" }, { ayar.Muzik, "Muzik" }, { ayar.Titresim, "Titresim" },
			{ ayar.Dil, "Dil" }, { ayar.Yardim, "Yardim" }, { ayar.SatinAlim, "SatinAl" }, { ayar.GeriGetirme, "GeriGetir" } };
		foreach (var a in ayarlar)
		{
			// Purchase and restore go on the remove-ads tab, and the other five settings go on the
			// settings tab. Every button gets the same four services whatever its setting.
			GameObject sekme = a.Key == ayar.SatinAlim || a.Key == ayar.GeriGetirme ? reklamSekme.gameObject : ayarSekme.gameObject;
			var t = Button<ayartusKontrol>(a.Value, sekme);
			t.bagimli = a.Key; t.dilScript = dil; t.sesScript = ses; t.yardimScript = tut; t.IAP = iap;
		}

		// Menu buttons.
		var tusSesleri = new List<AudioSource>();
		// Adds a tusKontrol to an object that already exists, wires the shared services, adds one
		// AudioSource to that object, and returns the script for any extra setup.
		tusKontrol Tus(string islem, GameObject g)
		{
			var t = Add<tusKontrol>(g);
			t.islem = islem; t.oyunScript = oyun; t.Menu = ayarMenu.gameObject; t.menuScript = ayarMenu;
			t.FacebookController = fb; t.AdController = ac; t.PurchaseController = iap;
			tusSesleri.Add(Add<AudioSource>(t.gameObject));
			return t;
		}
		// Of the menu buttons, only Start has reklam set.
		Tus("Baslat", Button("Baslat", menu, -3, -2)).reklam = true;
		Tus("Ayarlar", Button("Ayarlar", menu, 5, -4));
		Tus("Reklamlar", Button("Reklamlar", menu, 6, -4));
		Tus("Puanla", Button("Puanla", menu, 7, -4));

		// Popup with its five panels.
		var popUp = Add<popUpKontrol>(Obj("PopUp", null, 0, 100, false));
		popUp.FBC = fb;
		oyun.PopUp = popUp.gameObject; oyun.PUC = popUp;
		// Each panel has a yes and a no button, named after the panel.
		GameObject Panel(string name, string evet, string hayir)
		{
			// Each panel's yes button sits at x -2 and its no button at x 2. They are named panel
			// plus Evet or Hayir, for example NasilSorHayir.
			GameObject p = Obj(name, popUp.gameObject);
			foreach (var (tus, islem) in new[] { ("Evet", evet), ("Hayir", hayir) })
			{
				var b = Button<popUpTusKontrol>(name + tus, p, tus == "Evet" ? -2 : 2, 0);
				b.islem = islem; b.popUp = popUp.gameObject; b.FBC = fb; b.Efekt = EffectKind.Scale;
			}
			return p;
		}
		popUp.FB_GIRIS = Panel("FbGiris", "fbgir", "kapat");
		popUp.FB_CIKIS = Panel("FbCikis", "fbcik", "kapat");
		popUp.PUAN_VER = Panel("PuanVer", "puanver", "kapat");
		popUp.NASIL = Panel("NasilSor", "nasilla", "baslat");
		popUp.CIK = Panel("Cikis", "oyundancik", "kapat");
		oyun.cikisPopUp = popUp.CIK;
		// This lookup depends on Panel's naming and must come after the NasilSor panel exists.
		// That no button then carries both its popUpTusKontrol and a Baslat tusKontrol.
		Tus("Baslat", Engine.Find("NasilSorHayir"));

		// The three views, each with its menu button and its back button on the camera.
		GameObject kimEkrani = Obj("KimEkrani", null, 0, 164);
		GameObject nasilEkrani = Obj("NasilEkrani", null, -64, 100);
		GameObject skorEkrani = Obj("SkorEkrani", null, 64, 100);
		var tv = Add<tvKontrol>(Obj("TV", nasilEkrani));
		Add<AudioSource>(tv.gameObject);
		tv.DilScript = dil;
		tv.Kanal = new GameObject[4]; tv.KumandaTus = new GameObject[4]; tv.KumandaTus_ = new GameObject[4]; tv.Isiklar = new GameObject[4];
		// For each channel k, the remote button and its inactive pressed twin share the position
		// (5, 2 - k), so k = 0 to 3 gives y = 2, 1, 0 and -1.
		for (int k = 0; k < 4; k++)
		{
			tv.Kanal[k] = Obj("Kanal" + k, tv.gameObject, 0, 0, false);
			var kumanda = Button<kumandaKontrol>("Kumanda" + k, nasilEkrani, 5, 2 - k);
			kumanda.Kanal = k; kumanda.TV = tv;
			tv.KumandaTus[k] = kumanda.gameObject;
			tv.KumandaTus_[k] = Obj("KumandaBasili" + k, nasilEkrani, 5, 2 - k, false);
			tv.Isiklar[k] = Obj("Isik" + k, tv.gameObject);
		}
		// A back button (Home) starts off screen at initYer and slides to camYer while its view shows.
		menutusKontrol Gecis(GameObject g, Yerler nereye, menutusKontrol geri = null, string sabit = "")
		{
			var m = Add<menutusKontrol>(g);
			m.nereye = nereye; m.menutusScript = geri; m.SabitYer = sabit; m.oyunScript = oyun; m.TV = tv; m.wowS = wow;
			// Reads the object's position at wiring time, so the button must already be placed.
			m.initYer = g.transform.localPosition;
			return m;
		}
		menutusKontrol kimGeri = Gecis(Button("KimGeri", kamera, 0, -7), Yerler.Home);
		kimGeri.camYer = new Vector2(0, -4);
		menutusKontrol nasilGeri = Gecis(Button("NasilGeri", kamera, 20, 4), Yerler.Home, null, "R");
		menutusKontrol skorGeri = Gecis(Button("SkorGeri", kamera, -20, 4), Yerler.Home, null, "L");
		// Only y is set for these two; x keeps whatever the field already holds.
		nasilGeri.camYer.y = skorGeri.camYer.y = 4;
		// Each menu button carries its view's back button in menutusScript.
		Gecis(Button("Kim", menu, -3, 1), Yerler.Who, kimGeri);
		Gecis(Button("Nasil", menu, 0, 1), Yerler.How, nasilGeri);
		Gecis(Button("Skorlar", menu, 3, 1), Yerler.Wow, skorGeri);
		// The popup's yes button also goes to the How view, through the same back button as the
		// menu's How button.
		Gecis(Engine.Find("NasilSorEvet"), Yerler.How, nasilGeri);
		// Entry 0 is null so that entries 1 to 3 line up with the view numbers.
		esc.oyunScript = oyun; esc.GeriTuslar = new[] { null, kimGeri, nasilGeri, skorGeri };

		// Who view: credits, the paper, the team buttons, a link and the tip balloon.
		var kisiler = new ucaKontrol[3];
		for (int i = 0; i < 3; i++)
		{
			kisiler[i] = Button<ucaKontrol>("Kisi" + (i + 1), kimEkrani, 3 * i - 3, 0);
			kisiler[i].textler = new[] { Obj("Kisi" + (i + 1) + ".Yazi", kisiler[i].gameObject) };
			kisiler[i].cocuklar = new[] { Obj("Kisi" + (i + 1) + ".Cocuk", kisiler[i].gameObject, 0, 0, false) };
		}
		// Runs as a second loop because all three people must exist first. Person i gets the other
		// two renderers: person 0 gets 1 and 2, person 1 gets 2 and 0, and person 2 gets 0 and 1.
		for (int i = 0; i < 3; i++) kisiler[i].diger = new Renderer[] { kisiler[(i + 1) % 3].renderer, kisiler[(i + 2) % 3].renderer };
		oyun.whoScript = kisiler[0];
		var gorevler = Add<tskKontrol>(Obj("Gorevler", kimEkrani));
		foreach (Gorevler g in Enum.GetValues(typeof(Gorevler)))
		{
			// KagitGetir is named Kagit and KagitGotur is named KagitGeri; every other task takes
			// its enum name. Only KagitGetir uses the Scale effect.
			var t = Button<tsktusKontrol>(g == Gorevler.KagitGetir ? "Kagit" : g == Gorevler.KagitGotur ? "KagitGeri" : g.ToString(), kimEkrani);
			t.Gorev = g; t.TaskController = gorevler; t.Effect = g == Gorevler.KagitGetir ? EffectKind.Scale : EffectKind.Renk;
		}
		Button<linkKontrol>("Link", kimEkrani).url = "https://example.com/team";
		var tip = Button<tipKontrol>("Ipucu", kimEkrani);
		tip.balon = Obj("Ipucu.balon", tip.gameObject, 0, 1, false);

		// Scores view: tabs, achievements, the Facebook list and the side panel.
		wow.transform.SetParent(skorEkrani.transform);
		wow.Arayuzler = new GameObject[3]; wow.tuslar = new GameObject[3]; wow.basili = new GameObject[3];
		string[] sekmeler = { "Skor", "Face", "Basarim" };
		for (int i = 0; i < 3; i++)
		{
			// Only the first tab's page, Skor, starts active.
			wow.Arayuzler[i] = Obj(sekmeler[i] + "Sekmesi", skorEkrani, 0, 0, i == 0);
			var t = Button<normaltusKontrol>(sekmeler[i] + "Tab", skorEkrani, 2 * i, 4);
			// The tabs take the enum values 1, 2 and 3 in the order Skor, Face, Basarim.
			t.type = (PlatformFeature)(i + 1); t.kagitScript = wow; t.gameCenter = gc; t.facebookController = fb; t.gameController = oyun;
			wow.tuslar[i] = t.gameObject;
			wow.basili[i] = Obj(sekmeler[i] + "TabBasili", skorEkrani, 2 * i, 4, false);
		}
		var liderlik = Button<normaltusKontrol>("Liderlik", skorEkrani, 6, 4);
		liderlik.type = PlatformFeature.GC; liderlik.gameCenter = gc;
		// Ten achievement images, grey and half transparent, on the Basarim page.
		basarim.Yereller = new Image[10];
		for (int i = 0; i < 10; i++)
		{
			basarim.Yereller[i] = Add<Image>(Obj("Basarim" + i, wow.Arayuzler[2]));
			basarim.Yereller[i].color = new Color(0.3f, 0.3f, 0.3f, 0.5f);
		}
		GameObject menuFb = Obj("MenuFB", wow.Arayuzler[1]);
		GameObject fbListe = Obj("FBListe", menuFb);
		var canvas = Add<Canvas>(fbListe);
		var ui = Add<UIKontrol>(fbListe);
		ui.canvas = canvas;
		GameObject icerik = Obj("FBListeIcerik", fbListe);
		Add<LayoutElement>(icerik);
		Add<RectTransform>(icerik);
		var boyut = Add<UIboyutKontrol>(icerik);
		boyut.Yukseklik = 20;
		GameObject fbBaglan = Obj("FBBaglan", menuFb);
		Tus("Facebook", Button("Facebook", fbBaglan, -2, 0));
		Tus("FBDavet", Button("FBDavet", fbBaglan, 0, 0));
		Tus("fbcik", Button("FBCikis", fbBaglan, 2, 0)).PopUpController = popUp;
		oyun.FBL = fbListe; oyun.FBL_C = icerik; oyun.FBC = fbBaglan;
		// The row object stays inactive. fbKontrol.SkorListesi clones it and makes each clone
		// active.
		GameObject satir = Obj("SatirPrefab", null, 0, 0, false);
		var sira = Add<siraKontrol>(satir);
		sira.nameColor = new Color(0.2f, 0.2f, 0.2f); sira.rankColor = new Color(0.4f, 0.4f, 0.4f);
		fb.satir = satir; fb.liste = icerik; fb.boyutScript = boyut; fb.uiScript = ui;
		var lb = Button<lbKontrol>("YanPanel", null, 64, 100);
		// The panel's own collider counts as closed. The two open colliders start disabled, so at
		// first only the closed one takes taps.
		lb.colliderClosed = lb.collider2D;
		var acik1 = Button<lbKontrol_cld>("YanPanelAcik", lb.gameObject);
		var acik2 = Button<lbKontrol_cld>("YanPanelAcik2", lb.gameObject);
		acik1.lb = acik2.lb = lb;
		lb.colliderOpen = acik1.collider2D; lb.colliderOpenSecondary = acik2.collider2D;
		lb.colliderOpen.enabled = lb.colliderOpenSecondary.enabled = false;

		// Hands: hand 0 is the menu hand; each other hand holds its taps and its hints.
		var kol = Add<kolKontrol>(Obj("KolKontrol"));
		Add<AudioSource>(kol.gameObject);
		Animator animatorEl = Add<Animator>(kol.gameObject);
		kol.Oyun = oyun; kol.tutScript = tut; kol.anim = animatorEl; kol.lb = lb.gameObject;
		oyun.kolScript = kol; oyun.animatorEl = animatorEl;
		// Three holder objects are kept as Transforms. Each gets its own sources: three for cuts,
		// two for stamps and one for the third holder.
		kol.Sesler = new Component[] { Obj("KesikSes", kol.gameObject).transform, Obj("DamgaSes", kol.gameObject).transform, Obj("CosSes", kol.gameObject).transform };
		kol.kesik = Sounds(kol.Sesler[0].gameObject, 1, 1, 1);
		kol.damga = Sounds(kol.Sesler[1].gameObject, 1, 1);
		Sounds(kol.Sesler[2].gameObject, 1);
		GameObject eller = Obj("Kol"), golgeler = Obj("Golgeler"), kesikEller = Obj("KesikEller");
		oyun.Kol = new[] { eller, golgeler, kesikEller };
		kol.Eller = new GameObject[6]; kol.elGolge = new GameObject[6]; kol.Colliderlar = new GameObject[6];
		kol.A_Eller = new GameObject[26]; kol.kelGolge = new GameObject[26]; kol.ParmakBaslangic = new Vector2[26];
		for (int i = 0; i < 26; i++)
		{
			kol.A_Eller[i] = Obj("KesikEl" + i, kesikEller, 0, 0, false);
			kol.kelGolge[i] = Obj("KesikEl" + i + ".Golge", golgeler, 0, 0, false);
			// x repeats every six cut hands: i = 0 gives -2.5, i = 5 gives 2.5, and i = 6 gives
			// -2.5 again.
			kol.ParmakBaslangic[i] = new Vector2(i % 6 - 2.5f, 0.5f);
		}
		var ipuclari = new GameObject[6][];
		for (int h = 0; h < 6; h++)
		{
			// Only hand 0 and its shadow start active.
			GameObject el = kol.Eller[h] = Obj("El" + h, eller, 0, 0, h == 0);
			kol.elGolge[h] = Obj("El" + h + ".Golge", golgeler, 0, 0, h == 0);
			GameObject dokunma = kol.Colliderlar[h] = Obj("El" + h + ".Dokunma", el);
			// Hand 0 gets a hand, a shadow and a touch object but no taps or hints, so ipuclari[0]
			// stays null.
			if (h == 0) continue;
			int[] parmaklar = HandFingers[h];
			int bosluk = parmaklar.Length + 1;
			ipuclari[h] = new GameObject[bosluk];
			for (int s = 1; s <= bosluk; s++)
			{
				// Gap s sits at x = 2s - bosluk - 1. Hand 2 has three fingers, so bosluk is 4 and
				// the gaps fall at -3, -1, 1 and 3. Sira counts from 1, and last is the gap count.
				var b = Button<HamleKontrol>("El" + h + ".Aralik" + s, dokunma, 2 * s - bosluk - 1, 0);
				b.Oyun = oyun; b.Tip = true; b.Sira = s; b.last = bosluk;
				ipuclari[h][s - 1] = Obj("El" + h + ".Ipucu" + s, el, 2 * s - bosluk - 1, 1);
				Add<SpriteRenderer>(ipuclari[h][s - 1]);
			}
			for (int j = 0; j <= parmaklar.Length; j++)
			{
				// The extra last pass makes the palm, at (0, -2). Fingers sit at x = 2j - count +
				// 1, between the gaps: hand 2 gives -2, 0 and 2.
				bool avuc = j == parmaklar.Length;
				var p = Button<HamleKontrol>("El" + h + "." + (avuc ? "Avuc" : FingerObjects[parmaklar[j]]), dokunma, avuc ? 0 : 2 * j - parmaklar.Length + 1, avuc ? -2 : 1);
				p.Oyun = oyun; p.Tip = false;
				p.parmak = avuc ? "El" : FingerNames[parmaklar[j]];
				p.el_parmak = avuc ? HandFirstCut[h] : HandFirstCut[h] + 1 + j;
				// Points up from the tap's own x by 3; the palm points from x 0.
				p.yonelme = new Vector2(avuc ? 0 : 2 * j - parmaklar.Length + 1, 3);
			}
		}
		// Hands 1 to 5 give their hint arrays to five tutorial fields, in that order.
		tut.AcikEl = ipuclari[1]; tut.ShelfElements = ipuclari[2]; tut.BarisEl = ipuclari[3]; tut.VulcanEl = ipuclari[4]; tut.PandikEl = ipuclari[5];
		var parmak = Add<parmakKontrol>(Obj("Parmaklar"));
		parmak.parmaklar = new GameObject[5];
		for (int i = 0; i < 5; i++) { parmak.parmaklar[i] = Obj("Parmak" + FingerObjects[i], parmak.gameObject); Add<Rigidbody2D>(parmak.parmaklar[i]); }
		kol.pScript = parmak;
		GameObject bicakTutucu = Obj("BicakTutucu");
		kol.BicakTutucu_t = bicakTutucu.transform;
		kol.BicakTutucu_s = Add<SpriteRenderer>(bicakTutucu);
		// One animator is shared by kolKontrol and oyunKontrol.
		Animator bicakAnim = kol.BicakAnim = oyun.BicakAnim = Add<Animator>(bicakTutucu);
		bicakAnim.states["Parmak"] = "Bıçak Parmağa Gir";
		bicakAnim.states["Ele Gir"] = "Bıçak Ele Gir";
		bicakAnim.states["Bekle"] = "bıçak sapla bekle";

		// The round: meter, combo, score, buttons, final scene, game-over and pause menus.
		GameObject oyunKok = Obj("Oyun", null, 0, 0, false);
		oyun.OYUN = oyunKok;
		GameObject tmetre = Obj("TMetre", oyunKok, 0, 4);
		oyun.TMetre = tmetre;
		oyun.animatorTmetre = Add<Animator>(tmetre);
		oyun.animatorTmetreGolge = Add<Animator>(Obj("TMetreGolge", tmetre));
		oyun.tmetreses = Sounds(Obj("TMetreSes", tmetre), 1)[0];
		var kan = Add<KanKontrol>(Obj("Kan", tmetre));
		Add<SpriteRenderer>(kan.gameObject);
		kan.gecikme = 1;
		oyun.kanScript = kan;
		var combo = Add<comboKontrol>(Obj("Combo", oyunKok));
		oyun.ComboGaz = combo.gameObject; oyun.comboScript = combo;
		var skor = Add<skorKontrol>(Obj("Skor", oyunKok));
		Add<TextMesh>(skor.gameObject);
		oyun.skorScript = skor;
		var duraklat = Button<duraklatKontrol>("DuraklatTus", oyunKok, -8, 0);
		duraklat.oyunScript = oyun;
		oyun.OyunIciMenuTus = duraklat.gameObject;
		esc.duraklatScript = duraklat;
		var yenile = Button<yenileKontrol>("YenileTus", oyunKok, -8, -2);
		yenile.oyunScript = oyun;
		oyun.yenileTus = yenile.gameObject;
		Animator geriSayim = oyun.GeriSayim = Add<Animator>(Obj("GeriSayim", oyunKok));
		oyun.damga = Obj("Damga", oyunKok, 0, 0, false);
		oyun.fblparent = new[] { menuFb, Obj("OyunFB", oyunKok) };
		// Both arrays pair with fblparent by index: the menu list is 300 and 5, and the in-round
		// list is 200 and 15.
		oyun.fbcyukseklik = new[] { 300f, 200f };
		oyun.fborder = new[] { 5, 15 };
		oyun.fbknm = new[] { 0f, 0f, 3f, -1f, -4f, -3f };
		for (int i = 0; i < 2; i++)
		{
			GameObject hop = Obj("Hop" + i, oyunKok, 6, -3 + i);
			Add<Rigidbody2D>(hop);
			Add<HopKontrol>(hop).Oyun = oyun;
		}
		Add<_elKontrol>(Obj("ElGecikme", oyunKok));

		var sonSahne = Add<sonsahneKontrol>(Obj("SonSahne", oyunKok, 0, 0, false));
		Animator sahneAnim = sonSahne.sahneanim = Add<Animator>(sonSahne.gameObject);
		sahneAnim.states["Sıfırla"] = "parmakdüşecekbekle";
		var kabarcik = Add<kabarcikKontrol>(Obj("Kabarcik", sonSahne.gameObject));
		oyun.BiraEkran = sonSahne.gameObject;

		var oyunSonu = Add<dmenuKontrol>(Obj("OyunSonuMenu", oyunKok, 0, 0, false));
		var pmenu = Add<pmenuKontrol>(Obj("DuraklatMenu", oyunKok, 0, 0, false));
		oyunSonu.GameController = oyun; oyunSonu.Tmetre = tmetre.transform; oyunSonu.Duraklat = duraklat.gameObject;
		oyunSonu.t_Skor = skor.gameObject; oyunSonu.tekrarTus = yenile.gameObject; oyunSonu.bMenu = sonSahne.gameObject;
		pmenu.gameControl = oyun; pmenu.TmetrePuan = tmetre; pmenu.Duraklat = duraklat.gameObject; pmenu.Yenile = yenile.gameObject;
		duraklat.Duraklat = pmenu.gameObject;
		// Menuler holds the menus that the button acts on.
		pausetusKontrol PauseTus(string name, GameObject parent, islemler islem, params GameObject[] menuler)
		{
			var p = Button<pausetusKontrol>(name, parent);
			p.islem = islem; p.oyunScript = oyun; p.Menuler = menuler; p.Efekt = EffectKind.Scale;
			return p;
		}
		// The game-over menu's main-menu button lists both the game-over and pause menus.
		var anaMenuTus = PauseTus("AnaMenuTus", oyunSonu.gameObject, islemler.AnaMenu, oyunSonu.gameObject, pmenu.gameObject);
		oyunSonu.amenutus = anaMenuTus.gameObject;
		PauseTus("DevamTus", pmenu.gameObject, islemler.Devam, pmenu.gameObject);
		PauseTus("BastanTus", pmenu.gameObject, islemler.Yenile, pmenu.gameObject);
		// escKontrol.AnaMenuyeDon presses this pause-menu home button.
		esc.anaMenuTus = PauseTus("EvTus", pmenu.gameObject, islemler.AnaMenu, pmenu.gameObject);
		var paylas = Button<normaltusKontrol>("Paylas", oyunSonu.gameObject);
		paylas.type = PlatformFeature.FbPaylas; paylas.facebookController = fb; paylas.gameController = oyun;
		oyun.paylasTus = paylas;
		oyun.yprekor = Obj("RekorPuan", oyunSonu.gameObject, 0, 2, false);
		oyun.ysrekor = Obj("RekorSure", oyunSonu.gameObject, 0, 2, false);
		oyun.ysvprekor = Obj("RekorIkisi", oyunSonu.gameObject, 0, 2, false);
		// One game-over menu object is used as the in-round menu, the stamp menu and the final
		// scene's menu.
		oyun.OyunIciMenu = kol.DamgaMenu = sonSahne.Menu = oyunSonu.gameObject;
		sonSahne.tmetre = tmetre; sonSahne.tus_pause = duraklat.gameObject; sonSahne.tus_yeniden = yenile.gameObject;
		sonSahne.tus_anamenu = anaMenuTus.gameObject; sonSahne.lb = lb.gameObject;

		// Pools of stab marks, score labels and combo texts.
		yaraticiKontrol Havuz(string name, GameObject prefab)
		{
			// Each pool gets its prefab and puts its copies under the round's root.
			var y = Add<yaraticiKontrol>(Obj(name));
			y.Prefab = prefab; y.parent = oyunKok.transform;
			return y;
		}
		GameObject iz = Obj("IzPrefab", null, 0, 0, false);
		var cizgi = Add<cizgiKontrol>(iz);
		cizgi.iz = Add<SpriteRenderer>(iz); cizgi.anim = Add<Animator>(iz);
		GameObject puan = Obj("PuanPrefab", null, 0, 0, false);
		Add<puanKontrol>(puan).text = Add<Text>(puan);
		GameObject gaz = Obj("GazPrefab", null, 0, 0, false);
		var gazScript = Add<gazKontrol>(gaz);
		gazScript.yazi = Add<Text>(gaz); gazScript.dilScript = dil;
		oyun.hamleYaratici = Havuz("HamleIzleri", iz);
		oyun.puanYaratici = Havuz("PuanYazilari", puan);
		oyun.gazYaratici = Havuz("GazYazilari", gaz);

		// The rest of the scene's scripts.
		var tekil = Add<tekilSesCalici>(Obj("TekilSes"));
		Add<AudioSource>(tekil.gameObject);
		for (int i = 0; i < 2; i++)
		{
			var g = Add<gyroKontrol>(Obj("Katman" + (i + 1), null, 0, 100));
			// Two layers, both at (0, 100), with z indexes 1 and -2.
			g.oyunScript = oyun; g.amenu = ayarMenu.gameObject; g.zIndex = i == 0 ? 1 : -2;
		}
		ses.muzikler = new[] { parcalar[0] };
		// The order of sesler follows this list, with the button sounds and then the back buttons'
		// ses added after it. seyirci.GetComponent returns one of its nine sources.
		var sesler = new List<AudioSource> { hamleSes.sesler[0], seyirci.GetComponent<AudioSource>(), kol.kesik[0], kol.damga[0],
			(AudioSource)kol.Sesler[2].GetComponent(typeof(AudioSource)), oyun.tmetreses, tv.audio, kol.audio, tekil.audio };
		sesler.AddRange(tusSesleri);

		// The clips' animation events.
		goz.On("GozKapa", 0.5f, () => { oyun.KameraTasi(); oyun.GeriSay(1); });
		geriSayim.On("Say", 0, kol.Hazirla);
		// Say has two events, at 0 and 3.
		geriSayim.On("Say", 3, oyun.OyunBasla);
		animatorEl.On("Degis", 0.2f, () => { kol.Degis(); kol.Cal(); });
		animatorEl.On("Damgala", 0.3f, () => { kol.Damgala(); kol.DamgaAci(); });
		// Damgala also has two events, at 0.3 and 1.
		animatorEl.On("Damgala", 1, kol.MenuGoster);
		bicakAnim.On("Parmak", 0.2f, kol.Coss);
		bicak.On("Cek", 0.1f, tekil.Cal);
		bicak.On("Bekle", 0, kol.Hazirla);
		sahneAnim.On("Sıfırla", 0, kabarcik.Sifirla);
		sahneAnim.On("Düş", 0.5f, () => { sonSahne.StartCoroutine(sonSahne.MenuGetir()); kabarcik.Oynat(); });

		// Runs after all the wiring by hand, so only fields still null get objects. It loops over
		// a copy of the list.
		foreach (MonoBehaviour m in scripts.ToArray()) Fill(m);
		// Reads each back button's ses only after Fill has run over every script.
		foreach (MonoBehaviour m in scripts) if (m is menutusKontrol v) sesler.Add(v.ses);
		ses.sesler = sesler.ToArray();
		// Loading comes last, once every field and event is in place.
		Engine.Load();
		return oyun;
	}
}
