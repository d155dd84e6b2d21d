/*
 * Drives the game from its first frame through menus, settings, rounds and online services, one
 * test per job, using the taps, key presses, drags and timed waits a player would give. Each test
 * gets its scene from the base class on a fresh prefs file. It then checks active objects,
 * component fields, the raw text of the saved prefs file and the lines the engine printed. Calling
 * Start again rebuilds the game on the same prefs file, which is how a test checks what the next
 * launch keeps; deleting the prefs file first makes that launch a first run. Tests share static
 * engine state, and the assembly runs them one at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// One test a job of the game, in the order of its jobs.
/// </summary>
public class JobTests : GameTest
{
	[Fact]
	public void Boot_shows_the_loading_screen_schedules_reminders_and_saves_first_run_defaults()
	{
		Assert.Equal("Loading...", Text("Yukleme.yukleniyor"));
		Assert.Equal(EnglishStrings.indiriliyor, Text("Yukleme.guncelleniyor"));
		Assert.Equal(EnglishStrings.yeryok, Text("Yukleme.nostorage"));
		// The tip text is looked up in EnglishStrings.Tips, and its index must pick the sprite
		// shown, so text and picture come from the same choice; a tip missing from Tips gives -1
		// and the array lookup throws.
		int tip = Array.IndexOf(EnglishStrings.Tips, Text("Yukleme.tip"));
		Assert.Same(S<mdilKontrol>("Yukleme").spritelar[tip], S<SpriteRenderer>("Yukleme.gorsel").sprite);
		var bildirim = S<NotificationTest>("NotificationTest").scheduled;
		// Only entries 1 to 5 of the scheduled list are checked, in order, against these delays
		// and the five notification texts; entry 0 is left unchecked.
		Assert.Equal(new long[] { 172800, 345600, 604800, 1296000, 2592000 }, Enumerable.Range(1, 5).Select(i => bildirim[i].delay));
		Assert.Equal(EnglishStrings.Bildirimler, Enumerable.Range(1, 5).Select(i => bildirim[i].text));
		var dil = S<dilKontrol>("dilKontrol");
		Assert.Equal("Yeah", Text("dilKontrol.yeah_text"));
		Assert.Equal("Achivements", Text("dilKontrol.achivements_text"));
		Assert.Same(dil.slogan_en, dil.Slogan.sprite);
		// Saved() is the raw prefs file, in which each entry is matched as a tab-separated line of
		// prefix, key and value; these are the defaults a first run writes.
		foreach (string kayit in new[] { "i\tSound\t1", "i\tMusic\t1", "i\tVibration\t1", "i\tGuide\t1", "s\tyPuan\t0", "s\tmCom\t1", "s\tDil\tEnglish" })
			Assert.Contains(kayit, Saved());
		Assert.True(Printed("analytics: start session"));
		Assert.True(Printed("analytics: screen Ana Menü"));

		// Deleting the prefs file makes the next Start a first run again, so the system language,
		// here Turkish, chooses the texts instead of a saved choice.
		File.Delete(prefs);
		Start(SystemLanguage.Turkish);
		Assert.Equal("Evet", Text("dilKontrol.yeah_text"));
		Assert.Equal(TurkishStrings.yukleniyor, Text("Yukleme.yukleniyor"));
	}

	[Fact]
	public void Next_start_reads_the_records_back_onto_the_scores_board_and_unlocks_achievements()
	{
		// Records go through SecurePlayerPrefs with the game's hashKey, so the rebuilt game reads
		// them as if an earlier run had written them.
		StoreRecords(("yPuan", "12345"), ("ySure", "125"), ("kEl", "3"), ("p_3", "100"), ("mCom", "11"), ("emptbuck", "1"));
		Start();
		Assert.Equal(12345, oyun.yPuan);
		// The base constructor sets the invariant culture, so 12345 is grouped with a comma.
		Assert.Equal("12,345", Text("wowKontrol.Skor"));
		// ySure 125 is shown as minutes and two-digit seconds: 125 = 2 × 60 + 5 gives 2:05.
		Assert.Equal("2:05", Text("wowKontrol.Sure"));
		Assert.Contains("<size=50>3</size>", Text("wowKontrol.Parmak"));
		// An achievement icon counts as unlocked when its Image alpha is 1; of the ten icons,
		// these records light exactly 0, 1, 2, 3 and 6.
		Assert.Equal(new[] { 0, 1, 2, 3, 6 }, Enumerable.Range(0, 10).Where(i => S<Image>("Basarim" + i).color.a == 1));
	}

	[Fact]
	public void Settings_tabs_switch_and_the_close_button_hides_the_menu()
	{
		// Opening settings puts the settings tab in front at sorting order 2 and enables only that
		// tab's colliders, so the ads tab's buttons take no taps.
		Tap("Ayarlar");
		Assert.True(Active("AyarMenu"));
		Assert.Equal(2, S<SpriteRenderer>("AyarSekme").sortingOrder);
		Assert.True(S<BoxCollider2D>("Ses").enabled);
		Assert.False(S<BoxCollider2D>("SatinAl").enabled);
		// Switching tabs swaps which buttons are sorted in front and which have colliders, so a
		// tap only reaches the tab on top.
		Tap("ReklamSekme");
		Assert.Equal(2, S<SpriteRenderer>("ReklamSekme").sortingOrder);
		Assert.Equal(1, S<SpriteRenderer>("Ses").sortingOrder);
		Assert.Equal(3, S<SpriteRenderer>("OneAl").sortingOrder);
		Assert.False(S<BoxCollider2D>("Ses").enabled);
		Assert.True(S<BoxCollider2D>("SatinAl").enabled);
		Tap("AyarKapat");
		Assert.False(Active("AyarMenu"));
		// The Reklamlar menu button opens the same menu straight on the ads tab.
		Tap("Reklamlar");
		Assert.True(Active("AyarMenu"));
		Assert.Equal(2, S<SpriteRenderer>("ReklamSekme").sortingOrder);
	}

	[Fact]
	public void Settings_toggles_save_and_mute_and_the_guide_hides_the_hints()
	{
		var ses = S<sesKontrol>("sesKontrol");
		Tap("Ayarlar");
		// One Ses tap shows the cross and sets every sound effect source, including the one on the
		// Kim view, to volume 0; a second tap restores volume 1.
		Tap("Ses");
		Assert.True(Active("Ses.carpi"));
		Assert.All(ses.sesler, a => Assert.Equal(0, a.volume));
		Assert.Equal(0, S<AudioSource>("Kim.ses").volume);
		Tap("Ses");
		Assert.False(Active("Ses.carpi"));
		Assert.All(ses.sesler, a => Assert.Equal(1, a.volume));
		// Music, vibration and guide each get one tap, so their saved values flip to 0, while
		// Sound, tapped twice, is back at 1.
		Tap("Muzik");
		Assert.All(ses.muzikler, a => Assert.Equal(0, a.volume));
		Tap("Titresim");
		Tap("Yardim");
		// Turning the guide off clears tutorialKontrol.acik and deactivates the hint object
		// itself, not only a parent.
		Assert.False(S<tutorialKontrol>("Ipuclari").acik);
		Assert.False(O("El1.Ipucu1").activeSelf);
		Assert.False(Active("Yardim.text"));
		foreach (string kayit in new[] { "i\tSound\t1", "i\tMusic\t0", "i\tVibration\t0", "i\tGuide\t0" }) Assert.Contains(kayit, Saved());
	}

	[Fact]
	public void Language_button_switches_every_text_at_once_and_the_next_start_keeps_it()
	{
		var dil = S<dilKontrol>("dilKontrol");
		Tap("Ayarlar");
		// One Dil tap switches every shown text and sprite to Turkish together and saves the
		// choice.
		Tap("Dil");
		Assert.Equal("Evet", Text("dilKontrol.yeah_text"));
		Assert.Equal(TurkishStrings.PopUplar[14], dil.oyundancikis_hayir_text.text);
		Assert.Same(dil.damga_tr, dil.Damga.sprite);
		Assert.True(Active("dilKontrol.dantel"));
		Assert.Contains("s\tDil\tTurkish", Saved());
		// Start without deleting prefs reads the saved Dil value, so the game stays Turkish
		// although the system language is English.
		Start();
		Assert.Equal("Evet", Text("dilKontrol.yeah_text"));
		Assert.Equal(TurkishStrings.yeryok, Text("Yukleme.nostorage"));
		Tap("Ayarlar");
		Tap("Dil");
		Assert.Equal("Yeah", Text("dilKontrol.yeah_text"));
	}

	[Fact]
	public void Remove_ads_and_restore_answer_unpaid_so_ads_go_on()
	{
		// The store answers unpaid to both buy and restore, so SatinAlindi stays false and ads
		// continue.
		Tap("Reklamlar");
		Tap("SatinAl");
		Tap("GeriGetir");
		Assert.True(Printed("store: buy remove_ads -> unpaid"));
		Assert.True(Printed("store: restore remove_ads -> unpaid"));
		Assert.False(S<IAParaKontrol>("IAParaKontrol").SatinAlindi);
		// Seven Baslat taps show no interstitial, and the eighth one brings it.
		for (int i = 0; i < 7; i++) Tap("Baslat");
		Assert.False(Printed("ad: interstitial shown"));
		Tap("Baslat");
		Assert.True(Printed("ad: interstitial shown"));
	}

	[Fact]
	public void Menu_buttons_move_the_camera_and_the_back_button_or_Escape_return()
	{
		// Kim pans the camera up to y 164 and sets KG to 1, and its back button rises from local y
		// -7 to -4 while the view is shown.
		Tap("Kim");
		Wait(1.5f);
		Assert.Equal(1, oyun.KG);
		Assert.InRange(oyun.transform.position.y, 163.99f, 164.01f);
		Assert.Equal(-4, O("KimGeri").transform.localPosition.y, 0.02);
		Tap("KimGeri");
		Wait(1.5f);
		Assert.Equal(0, oyun.KG);
		Assert.InRange(oyun.transform.position.y, 99.99f, 100.01f);
		Assert.Equal(-7, O("KimGeri").transform.localPosition.y, 0.02);
		// Skorlar pans along x instead; Escape then acts like the back button, returning KG and x
		// to 0 and sliding SkorGeri back to -20.
		Tap("Skorlar");
		Wait(1.5f);
		Assert.Equal(-17, O("SkorGeri").transform.localPosition.x, 0.02);
		Escape();
		Wait(1.5f);
		Assert.Equal(0, oyun.KG);
		Assert.InRange(oyun.transform.position.x, -0.01f, 0.01f);
		Assert.Equal(-20, O("SkorGeri").transform.localPosition.x, 0.1);
	}

	[Fact]
	public void Escape_on_the_menu_asks_and_quits_and_the_popup_buttons_close_or_quit()
	{
		// Escape on the main menu opens the exit popup, whose button text follows the current
		// language, English here.
		Escape();
		Assert.True(Active("Cikis"));
		Assert.NotEqual(TurkishStrings.PopUplar[13], S<dilKontrol>("dilKontrol").oyundancikis_evet_text.text);
		// CikisHayir hides the whole PopUp, not only the exit panel.
		Tap("CikisHayir");
		Assert.False(Active("PopUp"));
		Escape();
		Tap("CikisEvet");
		Assert.True(Engine.QuitRequested);
		// After a rebuild, the first Escape only asks, and the second, with the popup already
		// open, quits.
		Start();
		Escape();
		Assert.False(Engine.QuitRequested);
		Escape();
		Assert.True(Engine.QuitRequested);
	}

	[Fact]
	public void How_to_play_TV_shows_channels_from_the_remote_and_by_itself()
	{
		// Kanal0 appears between 1.2 and 2.1 seconds after the Nasil tap.
		Tap("Nasil");
		Wait(1.2f);
		Assert.False(Active("Kanal0"));
		Wait(0.9f);
		Assert.True(Active("Kanal0"));
		Assert.Equal(EnglishStrings.Egitim[0], Text("TV.yazialan"));
		// The remote button swaps to its pressed image, and the screen shows static before channel
		// 2 and its text arrive within a second.
		Tap("Kumanda2");
		Assert.True(Active("KumandaBasili2"));
		Assert.False(Active("Kumanda2"));
		Assert.False(Active("Kanal0"));
		Assert.True(Active("TV.Cizirti"));
		Wait(1);
		Assert.True(Active("Kanal2"));
		Assert.Equal(EnglishStrings.Egitim[2], Text("TV.yazialan"));
		// Channels then change by themselves: Kanal2 is still on after 8 more seconds, Kanal3
		// follows within 0.6 seconds, and after Kanal3 the cycle wraps to Kanal0.
		Wait(8);
		Assert.True(Active("Kanal2"));
		Wait(0.6f);
		Assert.True(Active("Kanal3"));
		Wait(9.5f);
		Assert.True(Active("Kanal0"));
		// NasilGeri turns every channel off within 2.5 seconds.
		Tap("NasilGeri");
		Wait(2.5f);
		Assert.All(Enumerable.Range(0, 4), k => Assert.False(Active("Kanal" + k)));
	}

	[Fact]
	public void Who_view_brings_items_forward_moves_the_paper_and_opens_links()
	{
		Tap("Kim");
		Wait(1.5f);
		// Tapping a person sorts it at 4, in front of the others at 0, and swaps its text for the
		// Cocuk object.
		Tap("Kisi2");
		Assert.Equal(new[] { 0, 4, 0 }, new[] { 1, 2, 3 }.Select(i => S<SpriteRenderer>("Kisi" + i).sortingOrder));
		Assert.False(Active("Kisi2.Yazi"));
		Assert.True(Active("Kisi2.Cocuk"));
		var kagit = S<tskKontrol>("Gorevler").anim;
		float kagitY = O("Kagit").transform.position.y;
		// Tapping the paper sets its animator to Getir. A drag of 11 units up switches it to Gotur
		// and 11 down back to Getir. After release, the paper ends at its starting height to three
		// decimals.
		Tap("Kagit");
		Assert.Equal("Getir", kagit.state);
		Engine.Press(O("Kagit"));
		Engine.Drag(new Vector2(0, 11));
		Engine.Frame();
		Assert.Equal("Gotur", kagit.state);
		Engine.Release(O("Kagit"));
		Engine.Press(O("Kagit"));
		Engine.Drag(new Vector2(0, -11));
		Engine.Frame();
		Assert.Equal("Getir", kagit.state);
		Engine.Release(O("Kagit"));
		Engine.Frame();
		Assert.Equal(kagitY, O("Kagit").transform.position.y, 3);
		// Ekip and Galnedor are exclusive tabs: each shows its own triangle and text and hides the
		// other's.
		Tap("Ekip");
		Tap("Galnedor");
		Assert.True(Active("Gorevler.Ucgen_galnedor"));
		Assert.True(Active("Gorevler.galnedor_yazi"));
		Assert.False(Active("Gorevler.Ucgen_ekip"));
		Assert.False(Active("Gorevler.ekip_yazi"));
		Tap("Link");
		Assert.True(Printed("open url: https://example.com/team"));
		Tap("Ipucu");
		Assert.True(Active("Ipucu.balon"));
		// Deactivating Ipucu also deactivates the balloon object itself, as its activeSelf shows.
		O("Ipucu").SetActive(false);
		Assert.False(O("Ipucu.balon").activeSelf);
	}

	[Fact]
	public void Scores_view_tabs_list_friends_in_score_order_and_the_side_panel_toggles()
	{
		// The scores file holds tab-separated name and score lines; Ali with 500 must rank above
		// the player's own row with 0.
		File.WriteAllText(fbFile, "Ali\t500\n");
		Tap("Skorlar");
		Wait(1.5f);
		Assert.True(Active("SkorSekmesi"));
		Tap("BasarimTab");
		Assert.True(Active("BasarimSekmesi"));
		Assert.False(Active("SkorSekmesi"));
		Tap("FaceTab");
		Tap("Facebook");
		Wait(0.1f);
		var rows = S<fbKontrol>("fbKontrol").satirlar;
		Assert.Equal(new[] { "Ali", "Player" }, rows.Select(r => r.isim));
		Assert.Equal(new[] { "1.", "2." }, rows.Select(r => r.rankText.text));
		Assert.Equal(new[] { "500", "0" }, rows.Select(r => r.scoreText.text));
		// ben marks only the player's own row; every row's texts are visible and parented under
		// FBListeIcerik.
		Assert.Equal(new[] { false, true }, rows.Select(r => r.ben));
		Assert.All(rows, r => Assert.All(new[] { r.rankText, r.nameText, r.scoreText }, t => Assert.NotEqual(0, t.color.a)));
		Assert.All(rows, r => Assert.Same(O("FBListeIcerik").transform, r.transform.parent));
		Assert.True(S<Canvas>("FBListe").enabled);
		// Counting the "scores read" lines shows the list is read once: a second visit right away
		// reads nothing, but one after 300 seconds reads again.
		int reads = Engine.Lines.Count(l => l.EndsWith("scores read"));
		Tap("SkorTab");
		Tap("FaceTab");
		Assert.Equal(reads, Engine.Lines.Count(l => l.EndsWith("scores read")));
		Wait(300);
		Tap("SkorTab");
		Tap("FaceTab");
		Assert.Equal(reads + 1, Engine.Lines.Count(l => l.EndsWith("scores read")));
		Tap("Liderlik");
		Assert.Contains(Engine.Lines, l => l.StartsWith("game service: leaderboards"));
		var panel = S<lbKontrol>("YanPanel");
		// Tapping YanPanel only opens the side panel; a second tap leaves it open, and only
		// YanPanelAcik or YanPanelAcik2 close it.
		Tap("YanPanel");
		Assert.True(panel.acik);
		Tap("YanPanel");
		Assert.True(panel.acik);
		Tap("YanPanelAcik");
		Assert.False(panel.acik);
		Tap("YanPanel");
		Tap("YanPanelAcik2");
		Assert.False(panel.acik);
	}

	[Fact]
	public void Starting_a_round_shows_the_how_to_popup_once_then_counts_down_into_play()
	{
		// The first Baslat asks whether to see how to play; NasilSorHayir goes on to the round.
		Tap("Baslat");
		Assert.True(Active("NasilSor"));
		Tap("NasilSorHayir");
		Assert.True(Active("Oyun"));
		Wait(1);
		Assert.False(Active("Menu"));
		Assert.False(Active("PopUp"));
		// Within a second the camera sits at y 0, the menu and popup are gone and a Go! text
		// shows, yet play only starts between 1 and 4 seconds.
		Assert.InRange(oyun.transform.position.y, -0.01f, 0.01f);
		Assert.Contains(Engine.FindAll("GazPrefab(Clone)"), g => g.activeSelf && g.GetComponent<Text>().text == "Go!");
		Assert.False(oyun.OyunOynaniyor);
		Wait(3);
		Assert.True(oyun.OyunOynaniyor);
		Assert.True(Active("El1"));
		// Starting a round saves the play count and that the how-to question was answered, so
		// after a rebuild Baslat skips NasilSor.
		Assert.Contains("i\tOynanma\t1", Saved());
		Assert.Contains("i\tNasillandi\t1", Saved());

		Start();
		Tap("Baslat");
		Assert.False(Active("NasilSor"));
		Assert.True(Active("Oyun"));
	}

	[Fact]
	public void How_to_popup_let_me_see_goes_to_the_TV()
	{
		Tap("Baslat");
		// NasilSorEvet sends the camera to view 2, the TV, and Kanal0 is on within two seconds.
		Tap("NasilSorEvet");
		Wait(2);
		Assert.Equal(2, oyun.KG);
		Assert.False(Active("PopUp"));
		Assert.True(Active("Kanal0"));
	}

	[Fact]
	public void Playing_chains_combos_scores_moves_and_feeds_the_displays()
	{
		Play();
		// Nine correct moves up to gap 6 and back to 3 keep the multiplier at 1 and reach hint
		// Ipucu2 but not Ipucu4.
		Gaps(1, 2, 3, 4, 5, 6, 5, 4, 3);
		Assert.Equal(1, oyun.metreCarpan);
		Assert.True(Active("El1.Ipucu2"));
		Assert.False(Active("El1.Ipucu4"));
		// The tenth move raises the multiplier to 2 and scores 20 instead of 10, so the score is 9
		// × 10 + 20 = 110; the score display reaches it within 0.05 seconds.
		Gaps(2);
		Assert.Equal(2, oyun.metreCarpan);
		Assert.Equal(110, oyun.Skor);
		Assert.True(S<seyirciKontrol>("Seyirci").currentSource.isPlaying);
		Wait(0.05f);
		Assert.Equal(110, S<skorKontrol>("Skor").skor);
		Assert.Equal("X2", Text("Combo.Yaz"));
		Assert.Contains(Engine.FindAll("GazPrefab(Clone)"), g => g.activeSelf && EnglishStrings.Gazlar.Contains(g.GetComponent<Text>().text));
		Assert.Contains(Engine.FindAll("PuanPrefab(Clone)"), g => g.activeSelf && g.GetComponent<Text>().text == "20");
		// Ten moves leave ten active traces, the Hop0 body gets vertical speed, the meter is below
		// 10 and the Kan texture offset has moved.
		Assert.Equal(10, Engine.FindAll("IzPrefab(Clone)").Count(g => g.activeSelf));
		Assert.NotEqual(0, S<Rigidbody2D>("Hop0").velocity.y);
		Assert.True(oyun.Zaman < 10);
		Assert.NotEqual(0, S<SpriteRenderer>("Kan").material.mainTextureOffset.x);
		// Moving down from 3 to 2 makes gap 1 next, so gap 6 is wrong: the combo ends, the
		// multiplier drops to 1 and an Osuruklar text shows.
		Gaps(6);
		Assert.Equal(1, oyun.metreCarpan);
		Assert.Contains(Engine.FindAll("GazPrefab(Clone)"), g => g.activeSelf && EnglishStrings.Osuruklar.Contains(g.GetComponent<Text>().text));
	}

	[Fact]
	public void Playing_fast_for_long_keeps_the_meter_up_changes_hands_and_brings_the_bonus_hand()
	{
		Play();
		var kol = S<kolKontrol>("KolKontrol");
		var eller = new HashSet<int>();
		int enYuksek = 1;
		for (int i = 0; i < 900 && oyun.OyunOynaniyor; i++)
		{
			// Each press continues in the game's direction from its last gap on the current hand,
			// where hands 2 and 3 have four gaps and the rest six; a gap past either end restarts
			// at 1.
			int h = kol.onceki, son = h == 2 || h == 3 ? 4 : 6;
			int s = oyun.Yon == -1 ? oyun.Son - 1 : oyun.Son + 1;
			if (s < 1 || s > son) s = 1;
			Engine.Press(O("El" + h + ".Aralik" + s));
			Engine.Frame();
			Engine.Frame();
			eller.Add(h);
			enYuksek = Math.Max(enYuksek, oyun.metreCarpan);
		}
		// Fast play over up to 900 presses must survive, use more than two hands, shorten the
		// hand-change interval below its start value, reach a multiplier of at least 11 and
		// activate the bonus hand.
		Assert.True(oyun.OyunOynaniyor);
		Assert.True(eller.Count > 2);
		Assert.True(oyun._baslangicDegisimSure < oyun.baslangicDegisimSure);
		Assert.True(enYuksek >= 11);
		Assert.True(kol.bonusAktif);
		Assert.True(Printed("game service: achievement YOUR_ACHIEVEMENT_ID_CM 100"));
		Assert.True(Printed("game service: achievement YOUR_ACHIEVEMENT_ID_CG 100"));
	}

	[Fact]
	public void Meter_running_out_stamps_the_hand_shows_the_game_over_menu_and_saves_records()
	{
		Play();
		// Two moves and then twelve idle seconds drain the meter: the hand is stamped, and the
		// game-over menu shows 20 points, the time through S2DS and both records.
		Gaps(1, 2);
		Wait(12);
		Assert.False(oyun.OyunOynaniyor);
		Assert.True(Active("KesikEl0"));
		Assert.True(Active("OyunSonuMenu"));
		Assert.Equal("20", Text("OyunSonuMenu.puan"));
		Assert.Equal(oyun.S2DS((int)oyun.sSure), Text("OyunSonuMenu.sure"));
		Assert.True(Active("RekorIkisi"));
		// The meter's x scale is compared to 0.3 to one decimal place.
		Assert.Equal(0.3f, O("TMetre").transform.localScale.x, 1);
		Wait(1);
		// Records, the stamp count and the leaderboard score are written within a second after the
		// menu, and emptbuck is not yet saved.
		Assert.Contains("s\tyPuan\t20", Saved());
		Assert.Contains("s\tbTas\t1", Saved());
		Assert.True(Printed("game service: score 20 to YOUR_LEADERBOARD_ID_SCORE"));
		Assert.DoesNotContain("emptbuck", Saved());

		// YenileTus restarts within 1.2 seconds with the stamp cleared. This second round gets no
		// move at all, and only its end saves emptbuck, reports that achievement and lights
		// Basarim1.
		Tap("YenileTus");
		Wait(1.2f);
		Assert.True(oyun.OyunOynaniyor);
		Assert.False(Active("KesikEl0"));
		Assert.True(Active("El1"));
		Wait(12);
		Assert.Contains("emptbuck", Saved());
		Assert.True(Printed("game service: achievement YOUR_ACHIEVEMENT_ID_EB 100"));
		Assert.Equal(1, S<Image>("Basarim1").color.a);
	}

	[Fact]
	public void Cutting_a_finger_shows_the_final_scene_and_saves_its_counter()
	{
		Play();
		Gaps(1);
		// Cutting the middle finger ends the round at once, with vibration, an analytics event, an
		// achievement and the knife animator entering the finger state.
		Tap("El1.Orta");
		Assert.False(oyun.OyunOynaniyor);
		Assert.True(Active("KesikEl3"));
		Assert.True(Active("ParmakOrta"));
		Assert.True(Printed("vibrate"));
		Assert.True(Printed("analytics: event Android Kesildi Orta 1"));
		Assert.True(Printed("game service: achievement YOUR_ACHIEVEMENT_ID_FB 100"));
		Assert.Equal("Bıçak Parmağa Gir", S<Animator>("BicakTutucu").state);
		// The final scene comes by 0.6 seconds and the menu by 1.6. The Orta counter p_3 is saved
		// only after that, by 3.6 seconds, together with kEl and the score of 10 from the single
		// move.
		Wait(0.6f);
		Assert.True(Active("SonSahne"));
		Assert.False(Active("El1"));
		Wait(1);
		Assert.True(Active("OyunSonuMenu"));
		Assert.DoesNotContain("s\tp_3\t1", Saved());
		Wait(2);
		Assert.Contains("s\tp_3\t1", Saved());
		Assert.Contains("s\tkEl\t1", Saved());
		Assert.True(Printed("game service: score 10 to YOUR_LEADERBOARD_ID_SCORE"));
	}

	[Fact]
	public void Stabbing_the_hand_opens_the_in_game_menu_after_a_second()
	{
		Play();
		// A palm stab opens the menu between 0.8 and 1.1 seconds, without the final scene, and
		// saves p_el.
		Tap("El1.Avuc");
		Wait(0.8f);
		Assert.False(Active("OyunSonuMenu"));
		Wait(0.3f);
		Assert.True(Active("OyunSonuMenu"));
		Assert.False(Active("SonSahne"));
		Wait(0.5f);
		Assert.Contains("s\tp_el\t1", Saved());
	}

	[Fact]
	public void Pause_stops_time_and_continue_restart_and_home_act()
	{
		Play();
		// Pausing sets timeScale to 0 and hides the pause, restart and meter controls, and Sure
		// does not advance during a second of waiting.
		Tap("DuraklatTus");
		Assert.Equal(0, Time.timeScale);
		Assert.True(Active("DuraklatMenu"));
		Assert.Equal("0", Text("DuraklatMenu.puan"));
		Assert.False(Active("DuraklatTus") || Active("YenileTus") || Active("TMetre"));
		float sure = oyun.Sure;
		Wait(1);
		Assert.Equal(sure, oyun.Sure);
		Tap("DevamTus");
		Assert.Equal(1, Time.timeScale);
		Assert.True(Active("TMetre"));
		// Escape during play opens the pause menu. BastanTus then restarts with a countdown, so
		// play is off at once and back on by 1.6 seconds.
		Escape();
		Tap("BastanTus");
		Assert.True(Printed("analytics: event Android Yeniden Başladı NaN 1"));
		Assert.False(oyun.OyunOynaniyor);
		Wait(1.6f);
		Assert.True(oyun.OyunOynaniyor);
		// Two Escapes, first pause and then home, return to the main menu with KG 0 and timeScale
		// back at 1.
		Escape();
		Escape();
		Assert.True(Active("Menu"));
		Assert.Equal(0, oyun.KG);
		Assert.Equal(1, Time.timeScale);
		Play();
		Tap("DuraklatTus");
		Tap("EvTus");
		Assert.True(Active("Menu"));
		Assert.False(oyun.OyunOynaniyor);
		Wait(0.2f);
		Play();
		// YenileTus runs the countdown animator at speed 3, so play resumes within 1.1 seconds
		// instead of the 4.5 that Play waits.
		Tap("YenileTus");
		Assert.Equal(3, S<Animator>("GeriSayim").speed);
		Wait(1.1f);
		Assert.True(oyun.OyunOynaniyor);
	}

	[Fact]
	public void Returning_to_the_menu_resets_the_hands_and_rounds_bring_an_ad()
	{
		Play();
		// Returning home after a cut restores the whole hand, hides the cut one and puts the knife
		// holder back at the origin.
		Tap("El1.Orta");
		Wait(2);
		Tap("AnaMenuTus");
		Wait(0.2f);
		Assert.True(Active("Menu"));
		Assert.False(Active("Oyun"));
		Assert.True(Active("El0"));
		Assert.False(Active("KesikEl3"));
		Assert.Equal(Vector3.zero, O("BicakTutucu").transform.position);
		Play();
		// Four idle rounds each end within 11.5 seconds; the interstitial appears only after the
		// fourth, 1.3 seconds past its end.
		for (int i = 0; i < 4; i++)
		{
			Wait(11.5f);
			Assert.False(oyun.OyunOynaniyor);
			Wait(1.3f);
			Assert.Equal(i == 3, Printed("ad: interstitial shown"));
			if (i < 3) Tap("YenileTus");
			Wait(1.1f);
		}
		Assert.True(Printed("ad: interstitial shown"));
	}

	[Fact]
	public void After_enough_plays_the_rate_prompt_shows_and_yes_opens_the_store_page()
	{
		// The play count is set to 74 before the rebuild, so the round Play starts makes it 75,
		// and going home shows the rate prompt.
		PlayerPrefs.SetInt("Oynanma", 74);
		PlayerPrefs.Save();
		Start();
		Play();
		Tap("DuraklatTus");
		Tap("EvTus");
		Wait(0.2f);
		Assert.True(Active("PuanVer"));
		Tap("PuanVerEvet");
		Assert.True(Printed("open url: https://play.google.com/store/apps/details?id=com.example.fingergame"));
		Assert.False(Active("PopUp"));
	}

	[Fact]
	public void Facebook_logs_in_invites_logs_out_and_shares_the_score()
	{
		Play();
		// The first Paylas logs in and posts the score 30; the second posts the feed text with
		// that score.
		Gaps(1, 2, 3);
		Wait(12);
		Tap("Paylas");
		Assert.True(Printed("facebook: logged in as Player"));
		Assert.True(Printed("facebook: score 30 posted for Player"));
		Tap("Paylas");
		Assert.True(Printed("facebook: feed post \"Hey everyone, I got 30 points in #FingAAH! I invite the brave and worthy to the table. #FingAAHScore #highscore\""));
		Tap("YenileTus");
		Wait(1.2f);
		// Once logged in, the next round's end posts its score of 10 without a tap, even though it
		// is lower.
		Gaps(1);
		Wait(12);
		Assert.True(Printed("facebook: score 10 posted for Player"));
		Tap("AnaMenuTus");
		Tap("Skorlar");
		Wait(1.5f);
		Tap("FaceTab");
		Tap("FBDavet");
		Assert.True(Printed("facebook: invite sent"));
		// Logging out asks first through the FbCikis popup.
		Tap("FBCikis");
		Assert.True(Active("FbCikis"));
		Tap("FbCikisEvet");
		Assert.True(Printed("facebook: logged out"));
		Assert.False(FB.IsLoggedIn);
	}

	[Fact]
	public void Shared_score_message_follows_the_language()
	{
		Tap("Ayarlar");
		// With Turkish chosen, the shared text is the Turkish message carrying the score 10.
		Tap("Dil");
		Tap("AyarKapat");
		Play();
		Gaps(1);
		Wait(12);
		Tap("Paylas");
		Tap("Paylas");
		Assert.Contains(Engine.Lines, l => l.StartsWith("facebook: feed post \"#FingAAH!'ta 10 puan yaptım"));
	}

	[Fact]
	public void Game_service_gets_records_after_rounds_and_at_quit()
	{
		Play();
		Gaps(1, 2, 3, 4);
		// A round's end sends the score and a time record; quitting sends the best time again and
		// stops the analytics session.
		Wait(13);
		Assert.True(Printed("game service: score 40 to YOUR_LEADERBOARD_ID_SCORE"));
		Assert.Contains(Engine.Lines, l => l.StartsWith("game service: score ") && l.EndsWith("YOUR_LEADERBOARD_ID_TIME"));
		Engine.Lines.Clear();
		Engine.Quit();
		Assert.True(Printed("game service: score " + oyun.ySure + " to YOUR_LEADERBOARD_ID_TIME"));
		Assert.True(Printed("analytics: stop session"));
		// After quitting, the leaderboard view lists the best score and the best time.
		Tap("Liderlik");
		Assert.True(Printed("game service: leaderboards YOUR_LEADERBOARD_ID_SCORE=40 YOUR_LEADERBOARD_ID_TIME=" + oyun.ySure));
	}

	[Fact]
	public void Music_plays_tracks_in_turn_and_muted_sounds_play_silently()
	{
		var muzik = S<muzikKontrol>("muzikKontrol");
		var calinan = new List<int>();
		// The test runs 2400 frames. No track plays in the first 110 frames, and each new track is
		// noted once when it starts.
		for (int i = 0; i < 60 * 40; i++)
		{
			Engine.Frame();
			if (muzik.oynuyor && muzik.currentSource.isPlaying && (calinan.Count == 0 || calinan[calinan.Count - 1] != muzik.sonCalinan)) calinan.Add(muzik.sonCalinan);
			if (i == 60 * 2 - 10) Assert.Empty(calinan);
		}
		// At least five tracks play, each numbered 1 to 3, and none follows itself.
		Assert.True(calinan.Count >= 5);
		Assert.All(calinan, c => Assert.InRange(c, 1, 3));
		Assert.All(Enumerable.Range(1, calinan.Count - 1), i => Assert.NotEqual(calinan[i - 1], calinan[i]));

		// With sound muted, a move sound still plays, at volume 0.
		Tap("Ayarlar");
		Tap("Ses");
		Tap("AyarKapat");
		Play();
		Engine.Press(O("El1.Aralik1"));
		Engine.Frame();
		var hamleSes = S<hamlesesKontrol>("HamleSes").sesler;
		Assert.Contains(hamleSes, a => a.isPlaying && a.volume == 0);
	}

	[Fact]
	public void Crowd_cheers_a_multiplier_and_boos_a_broken_combo()
	{
		Play();
		var seyirci = S<seyirciKontrol>("Seyirci");
		// The tenth move raises the multiplier and starts the first crowd source; after moving
		// down to 2, gap 5 is wrong and starts the random source.
		Gaps(1, 2, 3, 4, 5, 6, 5, 4, 3, 2);
		Assert.True(((AudioSource)seyirci.audioSources[0]).isPlaying);
		Gaps(5);
		Assert.True(seyirci.randomSource.isPlaying);
	}

	[Fact]
	public void Gyro_moves_the_background_layers_within_their_bounds_outside_a_round()
	{
		// A gyro rate of (2, 1, 0) moves Katman1 right and down. After ten more seconds it rests
		// at its bound (0.5, 99.5), while Katman2 moves the opposite way to (-1, 101).
		Input.gyro.rotationRate = new Vector3(2, 1, 0);
		Wait(0.5f);
		Vector3 yer = O("Katman1").transform.position;
		Assert.True(yer.x > 0 && yer.y < 100);
		Wait(10);
		Assert.Equal(new Vector3(0.5f, 99.5f, 0), O("Katman1").transform.position);
		Assert.Equal(new Vector3(-1, 101, 0), O("Katman2").transform.position);
		// During a round the reversed rate moves nothing, so Katman1 keeps its position.
		Play();
		Input.gyro.rotationRate = new Vector3(-2, -1, 0);
		Wait(1);
		Assert.Equal(new Vector3(0.5f, 99.5f, 0), O("Katman1").transform.position);
	}
}
