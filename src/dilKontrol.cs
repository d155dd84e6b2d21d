/*
 * Applies the chosen language to the main game scene. Start takes the language from the
 * PlayerPrefs key "Dil", or on first launch from the device's system language, and saves it;
 * DilGuncelle changes and saves it later. Both end in YaziDegistir. That method points the public
 * string fields at one language's static tables and swaps the logo and button sprites. It then
 * writes fixed table entries into every linked TextMesh and UI Text before telling WowController
 * to refresh. The public string fields reflect the language only after YaziDegistir has run.
 */
using UnityEngine;

[System.Serializable]
public class dilKontrol : MonoBehaviour 
{
	//Local of Language Function
	public string Dil = "English";
	
	//Related Scripts
	public wowKontrol WowController;
	
	//PLAYER_PREF a Dil Kaydedilicek
	public string[] gaz;
	/// <summary>
	/// Together with gaz above, these fields hold references to the current language's tables, not
	/// copies; YaziDegistir replaces all eleven on every call.
	/// </summary>
	public string[] osuruk;
	public string[] anamenu;
	public string[] bizkimiz;
	public string[] skoryazi;
	public string go;
	public string[] tuslar;
	public string[] onoff;
	public string[] basarim;
	public string[] egitim;
	public string[] popup;
	
	//TextMesh
	public TextMesh yeah_text;
	public TextMesh nope_text;
	public TextMesh remove_text;
	public TextMesh ayarlar_text;
	public TextMesh ses_text;
	public TextMesh muzik_text;
	public TextMesh titresim_text;
	public TextMesh dil_text;
	public TextMesh yardim_text;
	
	/// <summary>
	/// Second set of settings labels; they get the same entries as the first set.
	/// </summary>
	public TextMesh ses_text2;
	public TextMesh muzik_text2;
	public TextMesh titresim_text2;
	public TextMesh dil_text2;
	public TextMesh yardim_text2;
	
	/// <summary>
	/// Both get AnaMenu entry 8, the language's own name, such as "English" or "Türkçe".
	/// </summary>
	public TextMesh Dil_Secili_text;
	public TextMesh Dil_Secili_text2;
	public TextMesh restore_text;
	public TextMesh nextround_text;
	public TextMesh cheers_text;
	public TextMesh deserveit_text;
	public TextMesh takeit_text;
	public TextMesh sakinkafa_text;//Sakin Kafa
	public TextMesh sinirbozma_text;//Sinir Bozma
	
	public TextMesh recordofrecord_text;
	public TextMesh yourbest_text;
	public TextMesh yourholdon_text;
	
	public TextMesh tap_on_text;
	public TextMesh art_text;
	public TextMesh programming_text;
	public TextMesh music_text;
	
	public TextMesh cevren_text;
	public TextMesh herkes_text;
	public TextMesh cevren_text2;
	public TextMesh herkes_text2;
	public TextMesh leaderboard_text;
	public TextMesh leaderboard_text2;
	public TextMesh achivements_text;
	public TextMesh fbwcon_text;
	public TextMesh arknapmis_text;
	
	public TextMesh davet_text;
	
	public TextMesh yPuanRekor_text;
	public TextMesh ySureRekor_text;
	public TextMesh yPuanSureRekor_text;
	
	/// <summary>
	/// Achievement and pop-up labels use UI Text rather than TextMesh. Each pair below takes a
	/// title and its description from the achievement table.
	/// </summary>
	public UnityEngine.UI.Text bas_fb_text;
	public UnityEngine.UI.Text bas_fba_text;
	public UnityEngine.UI.Text bas_eb_text;
	public UnityEngine.UI.Text bas_eba_text;
	public UnityEngine.UI.Text bas_cm_text;//Combo Master
	public UnityEngine.UI.Text bas_cma_text;//x10
	public UnityEngine.UI.Text bas_cg_text;//Combo God
	public UnityEngine.UI.Text bas_cga_text;//x11
	public UnityEngine.UI.Text bas_gizli_text;
	public UnityEngine.UI.Text bas_gizli_text2;
	public UnityEngine.UI.Text bas_nl_text;//Non-Liker
	public UnityEngine.UI.Text bas_nla_text;//x100
	public UnityEngine.UI.Text bas_np_text;//Nose Picker
	public UnityEngine.UI.Text bas_npa_text;//x100
	public UnityEngine.UI.Text bas_fib_text;//Fingerbird
	public UnityEngine.UI.Text bas_fiba_text;//x100
	public UnityEngine.UI.Text bas_am_text;//Anti-Marriage
	public UnityEngine.UI.Text bas_ama_text;//x100
	public UnityEngine.UI.Text bas_lf_text;//Little Angel
	public UnityEngine.UI.Text bas_lfa_text;//x100
	public UnityEngine.UI.Text bas_gs_text;//The Good Shepherd
	public UnityEngine.UI.Text bas_gsa_text;//x100
	
	/// <summary>
	/// Each question, yes and no trio takes three consecutive pop-up entries.
	/// </summary>
	public UnityEngine.UI.Text fb_cikis_soru_text;//Facebook connection > soru
	public UnityEngine.UI.Text fb_cikis_evet_text;//Facebook connection > evet
	public UnityEngine.UI.Text fb_cikis_hayir_text;//Facebook connection > hayir
	public UnityEngine.UI.Text fb_gelin_soru_text;//Facebook connection come back > soru
	public UnityEngine.UI.Text fb_gelin_evet_text;//Facebook connection come back > evet
	public UnityEngine.UI.Text fb_gelin_hayir_text;//Facebook connection come back > hayir
	public UnityEngine.UI.Text oyver_soru_text;
	public UnityEngine.UI.Text oyver_evet_text;
	public UnityEngine.UI.Text oyver_hayir_text;
	public UnityEngine.UI.Text nasil_soru_text;//Oyun nasil oynanir > soru
	public UnityEngine.UI.Text nasil_evet_text;//Oyun nasil oynanir > evet
	public UnityEngine.UI.Text nasil_hayir_text;//Oyun nasil oynanir > hayir
	public UnityEngine.UI.Text oyundancikis_soru_text;//Oyundan Cikmak Istiyor Musunuz > soru
	public UnityEngine.UI.Text oyundancikis_evet_text;//Oyundan Cikmak Istiyor Musunuz > evet
	public UnityEngine.UI.Text oyundancikis_hayir_text;//Oyundan Cikmak Istiyor Musunuz > hayir
	
	/// <summary>
	/// The on labels get entry 1 of the on/off table and the off labels entry 0.
	/// </summary>
	public TextMesh on_text;
	public TextMesh off_text;
	public TextMesh on_text2;
	public TextMesh off_text2;
	
	public TextMesh facebookshare_text;
	public TextMesh tekrar_text;
	public TextMesh cikis_text;
	public TextMesh anamenu_text;
	public TextMesh bastanbasla_text;
	public TextMesh oyundadevam_text;
	public TextMesh hizliol_text;
	
	//Language Pictures
	public Sprite slogan_en;public Sprite slogan_g_en;
	/// <summary>
	/// English and Turkish sets of the logo and button images; SpriteIng and SpriteTr copy one set
	/// into the renderers below.
	/// </summary>
	public Sprite fb_g_en;public Sprite ads_g_en;public Sprite sets_g_en;public Sprite rate_g_en;
	public Sprite fb_en;public Sprite ads_en;public Sprite sets_en;public Sprite rate_en;public Sprite damga_en;
	
	public Sprite slogan_tr;public Sprite slogan_g_tr;
	public Sprite fb_g_tr;public Sprite ads_g_tr;public Sprite sets_g_tr;public Sprite rate_g_tr;
	public Sprite fb_tr;public Sprite ads_tr;public Sprite sets_tr;public Sprite rate_tr;public Sprite damga_tr;
	
	public SpriteRenderer Slogan;
	public SpriteRenderer Slogan_Golge;
	public SpriteRenderer fb_golge;
	public SpriteRenderer ads_golge;
	public SpriteRenderer settings_golge;
	public SpriteRenderer rate_golge;
	public SpriteRenderer fb;
	public SpriteRenderer ads;
	public SpriteRenderer settings;
	public SpriteRenderer rate;
	public SpriteRenderer Damga;
	/// <summary>
	/// Switched on only for Turkish and off for every other language.
	/// </summary>
	public GameObject dantel;
	
	/// <summary>
	/// Runs once before this script's first frame. It fills every label even when the stored
	/// language has no tables, through the default branch.
	/// </summary>
	public virtual void Start () 
	{
		if (PlayerPrefs.HasKey("Dil") == false) 
		{
			// SystemLanguage.ToString() gives enum names such as "Turkish" or "English", which is
			// what YaziDegistir compares against. A device set to German stores "German" and gets
			// English text on this and every later launch until DilGuncelle replaces the value.
			Dil = Application.systemLanguage.ToString();
			PlayerPrefs.SetString("Dil", Dil);
			PlayerPrefs.Save();
		}
		else
		{
			// A value already saved, by mdilKontrol or an earlier run, is used as is, so both
			// scenes show the same language.
			Dil = PlayerPrefs.GetString("Dil");
		}
		YaziDegistir();
	}
	
	/// <summary>
	/// Takes the new language name and saves it before redrawing, so the choice survives a restart.
	/// Only "Turkish" and "English" have tables; any other string is stored unchanged but displays
	/// English.
	/// </summary>
	public virtual void DilGuncelle (string yd) 
	{
		Dil = yd;
		PlayerPrefs.SetString("Dil", Dil);
		PlayerPrefs.Save();
		YaziDegistir();
	}
	
	/// <summary>
	/// Every linked field must be assigned. A null label throws and stops the method at that point,
	/// leaving later labels in the old language and WowController not refreshed.
	/// </summary>
	public virtual void YaziDegistir()
	{
		
		
		// The comparison is exact and case-sensitive, so "turkish" falls to the default branch.
		switch(Dil){
		case "Turkish":
			gaz = TurkishStrings.Gazlar;
			osuruk = TurkishStrings.Osuruklar;
			anamenu = TurkishStrings.AnaMenu;
			bizkimiz = TurkishStrings.BizKimiz;
			skoryazi = TurkishStrings.SkorYazilari;
			go = TurkishStrings.Go;
			tuslar = TurkishStrings.Tuslar;
			onoff = TurkishStrings.OnOff;
			basarim = TurkishStrings.Basarimlar;
			egitim = TurkishStrings.Egitim;
			popup = TurkishStrings.PopUplar;
			SpriteTr();
			dantel.SetActive(true);
			
			break;
			
		case "English":
			gaz = EnglishStrings.Gazlar;
			osuruk = EnglishStrings.Osuruklar;
			anamenu = EnglishStrings.AnaMenu;
			bizkimiz = EnglishStrings.BizKimiz;
			skoryazi = EnglishStrings.SkorYazilari;
			go = EnglishStrings.Go;
			tuslar = EnglishStrings.Tuslar;
			onoff = EnglishStrings.OnOff;
			basarim = EnglishStrings.Basarimlar;
			egitim = EnglishStrings.Egitim;
			popup = EnglishStrings.PopUplar;
			SpriteIng();
			dantel.SetActive(false);
			
			break;
			
		// Same as the English branch, so a language without tables reads English.
		default:
			gaz = EnglishStrings.Gazlar;
			osuruk = EnglishStrings.Osuruklar;
			anamenu = EnglishStrings.AnaMenu;
			bizkimiz = EnglishStrings.BizKimiz;
			skoryazi = EnglishStrings.SkorYazilari;
			go = EnglishStrings.Go;
			tuslar = EnglishStrings.Tuslar;
			onoff = EnglishStrings.OnOff;
			basarim = EnglishStrings.Basarimlar;
			egitim = EnglishStrings.Egitim;
			popup = EnglishStrings.PopUplar;
			SpriteIng();
			dantel.SetActive(false);
			
			break;
		}
		// From here on the tables are read by fixed index. The highest indices used are 17 in
		// AnaMenu, 12 in SkorYazilari, 9 in Tuslar, 20 in Basarimlar and 14 in PopUplar, so each
		// language's arrays must reach at least those.
		yeah_text.text = anamenu[0];
		nope_text.text = anamenu[1];
		remove_text.text = anamenu[2];
		ayarlar_text.text = anamenu[3];
		ses_text.text = anamenu[4];
		muzik_text.text = anamenu[5];
		titresim_text.text = anamenu[6];
		dil_text.text = anamenu[7];
		// Help text is entry 14; entries 8 to 13 go to the labels further down.
		yardim_text.text = anamenu[14];
		
		ses_text2.text = anamenu[4];
		muzik_text2.text = anamenu[5];
		titresim_text2.text = anamenu[6];
		dil_text2.text = anamenu[7];
		yardim_text2.text = anamenu[14];
		
		davet_text.text = anamenu[15];
		
		Dil_Secili_text.text = anamenu[8];
		Dil_Secili_text2.text = anamenu[8];
		restore_text.text = anamenu[9];
		nextround_text.text = anamenu[10];
		cheers_text.text = anamenu[11];
		deserveit_text.text = anamenu[12];
		takeit_text.text = anamenu[13];
		
		sakinkafa_text.text = anamenu[16];
		sinirbozma_text.text = anamenu[17];
		
		// Entries 0 and 4 to 6 of the score table are not placed here.
		recordofrecord_text.text = skoryazi[1];
		yourbest_text.text = skoryazi[2];
		yourholdon_text.text = skoryazi[3];
		
		cevren_text.text = skoryazi[7];
		herkes_text.text = skoryazi[8];
		cevren_text2.text = skoryazi[7];
		herkes_text2.text = skoryazi[8];
		leaderboard_text.text = skoryazi[9];
		leaderboard_text2.text = skoryazi[9];
		achivements_text.text = skoryazi[10];
		fbwcon_text.text = skoryazi[11];
		arknapmis_text.text = skoryazi[12];
		
		// Entry 3 is the tap hint, and entries 0 to 2 are the three credit headings.
		tap_on_text.text = bizkimiz[3];
		art_text.text = bizkimiz[0];
		programming_text.text = bizkimiz[1];
		music_text.text = bizkimiz[2];
		
		facebookshare_text.text = tuslar[5];
		tekrar_text.text = tuslar[0];
		cikis_text.text = tuslar[1];
		anamenu_text.text = tuslar[4];
		bastanbasla_text.text = tuslar[2];
		oyundadevam_text.text = tuslar[3];
		hizliol_text.text = tuslar[6];
		
		yPuanRekor_text.text = tuslar[7];
		ySureRekor_text.text = tuslar[8];
		yPuanSureRekor_text.text = tuslar[9];
		
		on_text.text = onoff[1];
		off_text.text = onoff[0];
		on_text2.text = onoff[1];
		off_text2.text = onoff[0];
		
		// Up to index 7, titles sit at even indices and descriptions at odd ones. After the lone
		// hidden title at 8, titles move to odd indices 9 to 19 and descriptions to even indices
		// 10 to 20.
		bas_fb_text.text = basarim[0];
		bas_fba_text.text = basarim[1];
		bas_eb_text.text = basarim[2];
		bas_eba_text.text = basarim[3];
		bas_cm_text.text = basarim[4];//Combo Master
		bas_cma_text.text = basarim[5];//x10
		bas_cg_text.text = basarim[6];//Combo God
		bas_cga_text.text = basarim[7];//x11
		// The hidden title appears on two labels.
		bas_gizli_text.text = basarim[8];//Hidden
		bas_gizli_text2.text = basarim[8];
		bas_nl_text.text = basarim[9];//Non-Liker
		bas_nla_text.text = basarim[10];//x100
		bas_np_text.text = basarim[11];//Nose Picker
		bas_npa_text.text = basarim[12];//x100
		bas_fib_text.text = basarim[13];//Fingerbird
		bas_fiba_text.text = basarim[14];//x100
		bas_am_text.text = basarim[15];//Anti-Marriage
		bas_ama_text.text = basarim[16];//x100
		bas_lf_text.text = basarim[17];//Little Angel
		bas_lfa_text.text = basarim[18];//x100
		bas_gs_text.text = basarim[19];//The Good Shepherd
		bas_gsa_text.text = basarim[20];//x100
		
		
		// Entries 0 to 14 form five trios in this order: Facebook disconnect, Facebook challenge,
		// rating, tutorial and quit.
		fb_cikis_soru_text.text = popup[0];//Facebook connection > soru
		fb_cikis_evet_text.text = popup[1];//Facebook connection > evet
		fb_cikis_hayir_text.text = popup[2];//Facebook connection > hayir
		fb_gelin_soru_text.text = popup[3];//Facebook connection come back > soru
		fb_gelin_evet_text.text = popup[4];//Facebook connection come back > evet
		fb_gelin_hayir_text.text = popup[5];//Facebook connection come back > hayir
		oyver_soru_text.text = popup[6];
		oyver_evet_text.text = popup[7];
		oyver_hayir_text.text = popup[8];
		nasil_soru_text.text = popup[9];//Oyun nasil oynanir > soru
		nasil_evet_text.text = popup[10];//Oyun nasil oynanir > evet
		nasil_hayir_text.text = popup[11];//Oyun nasil oynanir > hayir
		oyundancikis_soru_text.text = popup[12];//Oyundan Cikmak Istiyor Musunuz > soru
		oyundancikis_evet_text.text = popup[13];//Oyundan Cikmak Istiyor Musunuz > evet
		oyundancikis_hayir_text.text = popup[14];//Oyundan Cikmak Istiyor Musunuz > hayir
		
		// Called last, after gaz and osuruk already point at the new tables.
		WowController.Update_();
	}
	
	/// <summary>
	/// Puts the English image set on the eleven renderers. SpriteTr sets the same renderers, so
	/// neither leaves behind an image from the other language.
	/// </summary>
	public virtual void SpriteIng () 
	{
		Slogan.sprite = slogan_en;
		Slogan_Golge.sprite = slogan_g_en;
		fb_golge.sprite = fb_g_en;
		ads_golge.sprite = ads_g_en;
		settings_golge.sprite = sets_g_en;
		fb.sprite = fb_en;
		ads.sprite = ads_en;
		settings.sprite = sets_en;
		Damga.sprite = damga_en;
		
		rate.sprite = rate_en;
		rate_golge.sprite = rate_g_en;
	}
	
	/// <summary>
	/// Turkish mirror of SpriteIng, renderer for renderer.
	/// </summary>
	public virtual void SpriteTr () 
	{
		Slogan.sprite = slogan_tr;
		Slogan_Golge.sprite = slogan_g_tr;
		fb_golge.sprite = fb_g_tr;
		ads_golge.sprite = ads_g_tr;
		settings_golge.sprite = sets_g_tr;
		fb.sprite = fb_tr;
		ads.sprite = ads_tr;
		settings.sprite = sets_tr;
		Damga.sprite = damga_tr;
		
		rate.sprite = rate_tr;
		rate_golge.sprite = rate_g_tr;
	}
	
}
