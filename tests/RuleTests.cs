/*
 * Checks the rules under the jobs by calling Hamle, OyunBitir, OynamaKontrol, SkorKaydet and
 * kolKontrol.Degis directly, or by setting fields such as comboHamle, Zaman and the store's paid
 * flag. Each test then checks counters, saved prefs and objects on the same fresh game from the
 * base class.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The rules the jobs rest on, each case on a path that no job test takes.
/// </summary>
public class RuleTests : GameTest
{
	// A move on gap s of a six-gap hand, a frame after the last; gives the time it added.
	float Move(int s)
	{
		// One frame is run first so each call gets a later Time.time than the call before, and the
		// change in Zaman is the time the move added.
		Engine.Frame();
		float zaman = oyun.Zaman;
		oyun.Hamle(true, s, 6, 1, new Ray(), Time.time, "", 0, Vector2.zero);
		return oyun.Zaman - zaman;
	}

	[Fact]
	public void Hamle_sets_the_direction_from_either_end_and_bounces_at_the_ends()
	{
		Play();
		// Starting at gap 6 sets direction -1, reaching gap 1 sets it to 1, and eight chained
		// moves count 8.
		Gaps(6);
		Assert.Equal(-1, oyun.Yon);
		Gaps(5, 4, 3, 2, 1);
		Assert.Equal(1, oyun.Yon);
		Gaps(2, 3);
		Assert.Equal(8, oyun.comboSayac);
		// After comboBitir, a first move on gap 1 starts a new combo of 1 going up.
		oyun.comboBitir();
		Gaps(1);
		Assert.Equal(1, oyun.Yon);
		Assert.Equal(1, oyun.comboSayac);
	}

	[Fact]
	public void Hamle_ends_the_combo_on_a_wrong_gap_or_a_slow_one()
	{
		Play();
		Gaps(1, 2, 3);
		// Gap 5 after 3 is wrong and starts a new combo of 1. Moves from 6 down to 4 make 4, and a
		// 0.95 second pause before the next move ends the combo again.
		Gaps(5);
		Assert.Equal(1, oyun.comboSayac);
		Gaps(6, 5, 4);
		Assert.Equal(4, oyun.comboSayac);
		Wait(0.95f);
		Gaps(3);
		Assert.Equal(1, oyun.comboSayac);
	}

	[Fact]
	public void Every_comboHamle_moves_raise_the_multiplier_narrow_the_gap_and_chained_moves_then_add_time()
	{
		Play();
		// With comboHamle at 4 the first three moves add no time; the fourth raises the multiplier
		// to 2 and adds 0.09 × 2 × log10 2 ≈ 0.0542.
		oyun.comboHamle = 4;
		Assert.Equal(new float[] { 0, 0, 0 }, new[] { Move(1), Move(2), Move(3) });
		Assert.Equal(0.09f * 2 * Mathf.Log10(2), Move(4), 0.0001);
		Assert.Equal(2, oyun.metreCarpan);
		// Each raise narrows _comboAralik by 0.075: 0.825 at multiplier 2, and 0.75 at 3 after
		// four more moves.
		Assert.Equal(0.825f, oyun._comboAralik, 0.0001);
		Move(5); Move(6); Move(5); Move(4);
		Assert.Equal(3, oyun.metreCarpan);
		Assert.Equal(0.75f, oyun._comboAralik, 0.0001);
	}

	[Fact]
	public void Meter_reaching_zero_ends_the_round_once()
	{
		Play();
		// Setting the meter near zero ends the round; over three seconds, bTas rises once and the
		// stamp event is logged once.
		oyun.Zaman = 0.05f;
		Wait(3);
		Assert.False(oyun.OyunOynaniyor);
		Assert.Equal(1, oyun.bTas);
		Assert.Single(Engine.Lines, l => l == "analytics: event Android Damgalandı NaN 1");
	}

	[Fact]
	public void S2DS_writes_minutes_and_two_digit_seconds()
	{
		// 125 = 2 × 60 + 5 gives 2:05; seconds keep two digits and minutes are not padded.
		Assert.Equal("2:05", oyun.S2DS(125));
		Assert.Equal("0:59", oyun.S2DS(59));
		Assert.Equal("10:00", oyun.S2DS(600));
	}

	[Fact]
	public void OyunBitir_counts_games_by_length_and_shows_an_ad_past_three()
	{
		// With sSure 5, two ends leave kacoyunoldu at 0 and the third makes it 1. With 124, one
		// end adds 2, making 3. With 259, the count returns to 0 and an ad shows within 1.3
		// seconds.
		oyun.sSure = 5;
		oyun.OyunBitir(); oyun.OyunBitir();
		Assert.Equal(0, oyun.kacoyunoldu);
		oyun.OyunBitir();
		Assert.Equal(1, oyun.kacoyunoldu);
		oyun.sSure = 124;
		oyun.OyunBitir();
		Assert.Equal(3, oyun.kacoyunoldu);
		oyun.sSure = 259;
		oyun.OyunBitir();
		Assert.Equal(0, oyun.kacoyunoldu);
		Wait(1.3f);
		Assert.True(Printed("ad: interstitial shown"));
	}

	[Fact]
	public void A_paid_purchase_stops_the_ads()
	{
		// Store.paid makes the purchase succeed, and after that neither long rounds nor eight
		// Baslat taps bring an ad.
		global::Store.paid = true;
		Tap("Reklamlar");
		Tap("SatinAl");
		Assert.True(S<IAParaKontrol>("IAParaKontrol").SatinAlindi);
		oyun.sSure = 300;
		oyun.OyunBitir(); oyun.OyunBitir();
		for (int i = 0; i < 8; i++) Tap("Baslat");
		Wait(1.3f);
		Assert.False(Printed("ad: interstitial shown"));
	}

	[Fact]
	public void OynamaKontrol_prompts_past_its_thresholds_and_doubles_the_wait()
	{
		// Oynanmafb 50 shows the login prompt, saves fbcarpan 0.5 and resets Oynanma to 0. At 98
		// nothing shows, and at 99 a logged-in player is not asked.
		PlayerPrefs.SetInt("Oynanmafb", 50);
		oyun.OynamaKontrol();
		Assert.True(Active("FbGiris"));
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("fbcarpan"));
		Assert.Equal(0, PlayerPrefs.GetInt("Oynanma"));
		oyun.PopUp.SetActive(false);
		PlayerPrefs.SetInt("Oynanmafb", 98);
		oyun.OynamaKontrol();
		Assert.False(Active("PopUp"));
		PlayerPrefs.SetInt("Oynanmafb", 99);
		FB.Login();
		oyun.OynamaKontrol();
		Assert.False(Active("PopUp"));

		// The rate prompt shows at 75 and 149 but not at 74 or 148.
		PlayerPrefs.SetInt("Oynanma", 74);
		oyun.OynamaKontrol();
		Assert.False(Active("PopUp"));
		PlayerPrefs.SetInt("Oynanma", 75);
		oyun.OynamaKontrol();
		Assert.True(Active("PuanVer"));
		oyun.PopUp.SetActive(false);
		PlayerPrefs.SetInt("Oynanma", 148);
		oyun.OynamaKontrol();
		Assert.False(Active("PopUp"));
		PlayerPrefs.SetInt("Oynanma", 149);
		oyun.OynamaKontrol();
		Assert.True(Active("PuanVer"));
	}

	[Fact]
	public void SkorKaydet_counts_each_finger_and_keeps_only_higher_records()
	{
		string[] parmaklar = { "Baş", "İşaret", "Orta", "Yüzük", "Serçe", "El" };
		// Each finger name and El raise their own counter and kEl, so six hurts give 6.
		foreach (string p in parmaklar) oyun.SkorKaydet(true, p, 1, Vector2.zero);
		Assert.Equal(new[] { 1, 1, 1, 1, 1, 1 }, new[] { oyun.p_1, oyun.p_2, oyun.p_3, oyun.p_4, oyun.p_5, oyun.p_el });
		Assert.Equal(6, oyun.kEl);
		// A first score of 50 marks only the score record; a later 30 leaves yPuan at 50, and both
		// are saved within four seconds.
		oyun.Skor = 50;
		oyun.SkorKaydet(false, "", 0, Vector2.zero);
		Assert.True(O("RekorPuan").activeSelf);
		Assert.False(O("RekorSure").activeSelf);
		oyun.Skor = 30;
		oyun.SkorKaydet(false, "", 0, Vector2.zero);
		Assert.Equal(50, oyun.yPuan);
		Wait(4);
		Assert.Contains("s\tp_el\t1", Saved());
		Assert.Contains("s\tyPuan\t50", Saved());
	}

	[Fact]
	public void Achievement_icons_unlock_at_100_and_combo_11_only_with_10()
	{
		// With p_1 at 99 and mCom at 10, only icons 2 and 5 light. mCom 11 lights icon 3, and a
		// SkorKaydet for Orta on top of p_3 99 lights icon 6.
		StoreRecords(("p_1", "99"), ("p_2", "100"), ("mCom", "10"));
		Start();
		var kilitAcik = Enumerable.Range(0, 10).Where(i => S<Image>("Basarim" + i).color.a == 1).ToArray();
		Assert.Equal(new[] { 2, 5 }, kilitAcik);
		StoreRecords(("mCom", "11"));
		Start();
		Assert.Equal(1, S<Image>("Basarim3").color.a);
		StoreRecords(("p_3", "99"));
		Start();
		oyun.SkorKaydet(true, "Orta", 3, Vector2.zero);
		Assert.Equal(1, S<Image>("Basarim6").color.a);
	}

	[Fact]
	public void Hand_changes_never_repeat_and_leave_the_last_hand_out_without_the_bonus()
	{
		var kol = S<kolKontrol>("KolKontrol");
		// ilk is cleared first. Without the bonus, each change picks a hand from 1 to 4 other than
		// the last; with bonusAktif, hand 5 shows up within 200 changes.
		kol.ilk = false;
		for (int i = 0; i < 200; i++)
		{
			int once = kol.onceki;
			kol.Degis();
			Assert.NotEqual(once, kol.onceki);
			Assert.InRange(kol.onceki, 1, 4);
		}
		kol.bonusAktif = true;
		bool besinci = false;
		for (int i = 0; i < 200; i++) { kol.Degis(); besinci |= kol.onceki == 5; }
		Assert.True(besinci);
	}

	[Fact]
	public void An_unknown_system_language_shows_English_but_is_saved_as_it_is()
	{
		// German gets the English texts, yet Dil is saved as German.
		File.Delete(prefs);
		Start(SystemLanguage.German);
		Assert.Equal("Yeah", Text("dilKontrol.yeah_text"));
		Assert.Equal("Loading...", Text("Yukleme.yukleniyor"));
		Assert.Contains("s\tDil\tGerman", Saved());
	}

	[Fact]
	public void The_paper_swipe_needs_more_than_ten_units()
	{
		var gorev = S<tsktusKontrol>("Kagit");
		// A drag of exactly 10 down leaves KagitGetir; a further 0.5, making 10.5, switches to
		// KagitGotur.
		Engine.Press(O("Kagit"));
		Engine.Drag(new Vector2(0, -10));
		Engine.Frame();
		Assert.Equal(Gorevler.KagitGetir, gorev.Gorev);
		Engine.Drag(new Vector2(0, -0.5f));
		Engine.Frame();
		Assert.Equal(Gorevler.KagitGotur, gorev.Gorev);
	}

	[Fact]
	public void A_full_pool_that_may_not_grow_answers_false()
	{
		Play();
		var havuz = S<yaraticiKontrol>("PuanYazilari");
		// With artabilir false, the pool gives ten objects, then false from both Goster and
		// Goster_.
		havuz.artabilir = false;
		for (int i = 0; i < 10; i++) Assert.IsType<GameObject>(havuz.Goster(Vector3.zero, Quaternion.identity));
		Assert.Equal(false, havuz.Goster(Vector3.zero, Quaternion.identity));
		Assert.Equal(false, havuz.Goster_());
	}
}
