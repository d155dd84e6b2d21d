/*
 * Runs the rounds of a tapping game and the menu around them. Awake loads or seeds the saved
 * stats. OyunBasla sets OyunOynaniyor, which lets both Hamle and the timer branch of FixedUpdate
 * act. Hamle scores each tap, tracks the run direction and multiplier, and adds time to the
 * countdown Zaman. FixedUpdate drains that countdown. A round ends either when a tap misses in
 * Hamle or when Zaman reaches zero; both go through SkorKaydet. SkorKaydet updates records,
 * schedules delayed saves, resets the round fields and calls OyunBitir. Outside play, FixedUpdate
 * glides the camera between the kameraYer positions chosen through KG.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
[Serializable]
public class oyunKontrol : MonoBehaviour
{
	/// <summary>
	/// Gates Hamle and the countdown logic. OyunBasla sets it and OyunBitir clears it.
	/// </summary>
	public bool OyunOynaniyor = false;
	/// <summary>
	/// GeriSay clears it after its one-time setup and MenuyeDon restores it. This means the HUD
	/// placement in KameraTasi and the knife and gas setup in GeriSay repeat only after a return to
	/// the menu.
	/// </summary>
	public bool ilkOyun = true;
	
	public GameObject TMetre;
	public GameObject Siis;
	public GameObject Kumanda;
	public GameObject ComboGaz;
	public GameObject OyunIciMenuTus;
	public GameObject BiraEkran;
	public GameObject[] Kol;
	public GameObject OYUN;
	public GameObject MENU;
	public GameObject damga;
	public GameObject Engelleyici;
	public GameObject FBL;
	public GameObject FBL_C;
	public GameObject FBC;
	public GameObject PopUp;
	public GameObject ysrekor;
	public GameObject yprekor;
	public GameObject ysvprekor;
	public GameObject yenileTus;
	public GameObject cikisPopUp;
	public GameObject SettingsMenu;
	public GameObject[] fblparent;
	public float[] fbcyukseklik;
	public float[] fbknm;
	public int[] fborder;

	/// <summary>
	/// Son is the index of the last valid tap, where 0 means none in this round. Yon is the run
	/// direction: 1 ascending, -1 descending, 0 not yet fixed.
	/// </summary>
	public int Son = 0;
	public int Yon = 0;
	/// <summary>
	/// Seconds left in the round, kept within 0..tasakSure. SkorKaydet resets it to 10.
	/// </summary>
	public float Zaman = 10;
	/// <summary>
	/// Start copies the inspector value of Zaman into this field. It is then both the cap on Zaman
	/// and the divisor for the meter fraction.
	/// </summary>
	public float tasakSure = 10;
	public bool tiklandi = false;
	/// <summary>
	/// Base time gain per tap: uKatki for a tap that breaks the run, oKatki for one that continues
	/// it. Hamle scales both before adding them.
	/// </summary>
	public float uKatki = 0.3f;
	public float oKatki = 1;
	public int comboSayac = 0;
	/// <summary>
	/// Each time comboSayac reaches a multiple of comboHamle, metreCarpan becomes
	/// comboSayac/comboHamle + 1. For example, a count of 20 with 10 here gives 3.
	/// </summary>
	public int comboHamle = 10;
	/// <summary>
	/// A multiplier above 1 ends once comboGecenSure passes this many seconds. FixedUpdate grows
	/// comboGecenSure and Hamle subtracts each tap gap from it.
	/// </summary>
	public float comboSure = 3;
	public float comboAralik = 0.9f;
	public float sonHamleZamani = 0;
	public float comboGecenSure = 0;
	public int metreCarpan = 1;
	public int hamle = 0;
	/// <summary>
	/// Working copy of comboAralik, the longest allowed gap between run taps. It shrinks by 0.075
	/// per multiplier step, and comboBitir and SkorKaydet restore it.
	/// </summary>
	public float _comboAralik;
	public float _Zaman = 0;
	public float hamleKatki = 0.09f;
	
	public int Skor = 0;
	/// <summary>
	/// Snapshot of the last finished round, taken before SkorKaydet zeroes Skor and Sure. OyunBitir
	/// reads sSure.
	/// </summary>
	public int sSkor = 0;
	public float Sure = 0;
	public float sSure = 0;
	public Vector2 parmakKuvvet = new Vector2(0,0);
	/// <summary>
	/// kacoyunoldu is a weighted round count that paces the ad in OyunBitir. arkaArkaya counts
	/// consecutive short rounds.
	/// </summary>
	public int kacoyunoldu = 0;
	
	/// <summary>
	/// Timer for the idle animation that FixedUpdate plays while the menu is shown.
	/// </summary>
	public float seSure_hedef = 0;
	public float seSure_gecen = 0;
	
	public int arkaArkaya = 0;
	
	public string hashKey = "CHANGE_ME_HASH_KEY";
	public SecurePlayerPrefs SecurePlayerPrefs;
	
	public Animator animatorEl;
	public Animator animatorBicak;
	public Animator animatorTmetre;
	public Animator animatorTmetreGolge;
	public Animator GeriSayim;
	public Animator Goz;
	public Animator se_anim;
	public Animator se_g_anim;
	public Animator BicakAnim;

	public AudioSource tmetreses;

	public comboKontrol comboScript;
	public KanKontrol kanScript;
	public skorKontrol skorScript;
	public ucaKontrol whoScript;
	public GoogleAnalyticsV3 googleAnalytics;

	public seyirciKontrol seyirciScript;
	public hamlesesKontrol hamleSes;

	public normaltusKontrol paylasTus;
	
	public kolKontrol kolScript;
	public tutorialKontrol tutScript;
	public wowKontrol wowScript;
	public fbKontrol FBK;
	public popUpKontrol PUC;
	public escKontrol ESC;
	public IAParaKontrol IAP;
	public AC_Script AC;
	
	public yaraticiKontrol hamleYaratici;
	public yaraticiKontrol puanYaratici;
	public yaraticiKontrol gazYaratici;
	
	public bool ElDegistiComboDevamEttir = false;
	
	/// <summary>
	/// Window for the random interval between hand changes. Min is the current interval minus
	/// degisimFark and max is the current interval. The interval shrinks by degisimEtki on each
	/// change, down to minDegisimSure.
	/// </summary>
	public float elDegisimMin = 8f;
	public float elDegisimMax = 11f;
	
	public float elDegistiZaman = 0;
	public float elDegisecekZaman = 0;
	
	public float baslangicDegisimSure = 15;
	public float _baslangicDegisimSure;
	public float minDegisimSure = 2;
	public float degisimEtki = 0.08f;
	public float degisimFark = 7;
	
	/// <summary>
	/// Persisted stats: best score, best duration, cuts, stamps, per-finger cut counts and the
	/// combo threshold. Awake loads them and the delayed save coroutines write them back.
	/// </summary>
	public int yPuan = 0;
	public int ySure = 0;
	public int kEl = 0;
	public int bTas = 0;
	public int tHamle = 0;
	
	public int p_1 = 0;
	public int p_2 = 0;
	public int p_3 = 0;
	public int p_4 = 0;
	public int p_5 = 0;
	public int p_el = 0;
	
	public int mCom = 1;
	
	/// <summary>
	/// Seconds the meter has stayed above 75 percent. Passing tMetreDoluSureHedef turns on
	/// kolScript.bonusAktif.
	/// </summary>
	public float tMetreDoluSure = 0;
	public float tMetreDoluSureHedef = 20;
	
	/// <summary>
	/// Valid taps in the current round. If it is still 0 when time runs out, FixedUpdate grants the
	/// "eb" special.
	/// </summary>
	public int elHamle = 0;
	
	/// <summary>
	/// Camera positions indexed by Yerler values through KG. They are whole numbers, which the
	/// rounding check in FixedUpdate relies on.
	/// </summary>
	public Vector3[] kameraYer = {new Vector3(0,100,-3),new Vector3(0,164,-3),new Vector3(-64,100,-3),new Vector3(64,100,-3),new Vector3(0,0,-3)};
	
	public GameObject _2dKamera;
	
	public bool kameraGecis = false;
	/// <summary>
	/// Index of the current camera target. Update also uses it to decide what Escape does.
	/// </summary>
	public int KG = 0;
	
	public gamecenterKontrol GC;
	public basarimKontrol Basarim;
	public GameObject OyunIciMenu;
	public bool Nasillandi;

	public virtual void Awake()
	{
		// Multi-core devices target 60 FPS. Single-core devices drop to 30 FPS and a
		// 320-pixel-wide full-screen resolution with the same aspect ratio: for example, 1280x720
		// gives an aspect of 1.777 and a height of 180.
		if (SystemInfo.processorCount > 1)
			Application.targetFrameRate = 60;
		else
		{
			float aori = (float)Screen.width/Screen.height;
			Application.targetFrameRate = 30;
			Screen.SetResolution(320,(int)(320/aori),true);
		}
		Debug.Log("FrameRate Target Set to "+Application.targetFrameRate+" FPS");
		if(PlayerPrefs.HasKey("Nasillandi"))
			Nasillandi=true;
		
		// Each stat follows the same pattern. A missing key is seeded with the field's default so
		// later reads find it. An existing key is parsed with int.Parse, which throws if the
		// stored text is not an integer.
		if(!SecurePlayerPrefs.HasKey("yPuan"))
			SecurePlayerPrefs.SetString("yPuan",yPuan.ToString(),hashKey);			
		else
			yPuan=int.Parse(SecurePlayerPrefs.GetString("yPuan",hashKey));
		
		if(!SecurePlayerPrefs.HasKey("ySure"))
			SecurePlayerPrefs.SetString("ySure",ySure.ToString(),hashKey);			
		else
			ySure=int.Parse(SecurePlayerPrefs.GetString("ySure",hashKey));
		
		if(!SecurePlayerPrefs.HasKey("kEl"))
			SecurePlayerPrefs.SetString("kEl",kEl.ToString(),hashKey);			
		else
			kEl=int.Parse(SecurePlayerPrefs.GetString("kEl",hashKey));
		
		if(!SecurePlayerPrefs.HasKey("bTas"))
			SecurePlayerPrefs.SetString("bTas",bTas.ToString(),hashKey);			
		else
			bTas=int.Parse(SecurePlayerPrefs.GetString("bTas",hashKey));
		
		if(!SecurePlayerPrefs.HasKey("tHamle"))
			SecurePlayerPrefs.SetString("tHamle",tHamle.ToString(),hashKey);			
		else
			tHamle=int.Parse(SecurePlayerPrefs.GetString("tHamle",hashKey));
		
		if(!SecurePlayerPrefs.HasKey("p_1"))
			SecurePlayerPrefs.SetString("p_1",p_1.ToString(),hashKey);			
		else
			p_1=int.Parse(SecurePlayerPrefs.GetString("p_1",hashKey));
		
		if(!SecurePlayerPrefs.HasKey("p_2"))
			SecurePlayerPrefs.SetString("p_2",p_2.ToString(),hashKey);			
		else
			p_2=int.Parse(SecurePlayerPrefs.GetString("p_2",hashKey));
		
		if(!SecurePlayerPrefs.HasKey("p_3"))
			SecurePlayerPrefs.SetString("p_3",p_3.ToString(),hashKey);			
		else
			p_3=int.Parse(SecurePlayerPrefs.GetString("p_3",hashKey));
		
		if(!SecurePlayerPrefs.HasKey("p_4"))
			SecurePlayerPrefs.SetString("p_4",p_4.ToString(),hashKey);			
		else
			p_4=int.Parse(SecurePlayerPrefs.GetString("p_4",hashKey));
		
		if(!SecurePlayerPrefs.HasKey("p_5"))
			SecurePlayerPrefs.SetString("p_5",p_5.ToString(),hashKey);			
		else
			p_5=int.Parse(SecurePlayerPrefs.GetString("p_5",hashKey));
		
		if(!SecurePlayerPrefs.HasKey("p_el"))
			SecurePlayerPrefs.SetString("p_el",p_el.ToString(),hashKey);			
		else
			p_el=int.Parse(SecurePlayerPrefs.GetString("p_el",hashKey));
		
		if(!SecurePlayerPrefs.HasKey("mCom"))
			SecurePlayerPrefs.SetString("mCom",mCom.ToString(),hashKey);			
		else
			mCom=int.Parse(SecurePlayerPrefs.GetString("mCom",hashKey));
		
		// Seeds both popup-pacing multipliers at 1 so OynamaKontrol starts at its base thresholds.
		if(!PlayerPrefs.HasKey("fbcarpan"))
			PlayerPrefs.SetFloat("fbcarpan",1);
		if(!PlayerPrefs.HasKey("oynanmacarpan"))
			PlayerPrefs.SetFloat("oynanmacarpan",1);
		
		PlayerPrefs.Save();
		
		Basarim.BasarimlariKontrolEt(true,false);
		
		// Builds the first hand-change window. With 15 and 7 it is 8 to 15 seconds; OyunBasla
		// draws the first interval from it.
		_baslangicDegisimSure = baslangicDegisimSure;
		elDegisimMin = _baslangicDegisimSure - degisimFark;
		elDegisimMax = _baslangicDegisimSure;
		
		// The 2D camera stays off on the menu until GeriSay enables it.
		_2dKamera.camera.enabled = false;
	}
	
	public virtual void Start()
	{
		OYUN.SetActive(false);
		OyunOynaniyor = false;
		tiklandi = false;
		// Copies the inspector values that later resets restore, then schedules the first menu
		// idle animation 5 to 10 seconds out.
		_comboAralik = comboAralik;
		tasakSure = Zaman;
		
		googleAnalytics.StartSession();//Google Analytics hesabının session(bağlantısını) başlatıyoruz.
		googleAnalytics.LogScreen("Ana Menü");
		
		seSure_hedef = UnityEngine.Random.Range(5f,10f);		
	}
	
	public virtual void FixedUpdate()
	{
		if (OyunOynaniyor) {
			// Inside FixedUpdate, Time.deltaTime returns the fixed step, so Sure and the other
			// timers advance by one physics step per call.
			Sure += Time.deltaTime;
			// The countdown only drains once kanScript.gecti exceeds kanScript.gecikme. oYy gets
			// the fraction left: Zaman 7.5 of 10 gives 0.75, which is not above 0.75, so the
			// full-meter timer resets.
			if(kanScript.gecti>kanScript.gecikme) {
				Zaman-=Time.deltaTime;
				Zaman=Mathf.Clamp(Zaman,0,tasakSure);
				kanScript.oYy = Zaman/tasakSure;
				if(kanScript.oYy>0.75f)
					tMetreDoluSure+=Time.deltaTime;
				else
					tMetreDoluSure=0;
				if(tMetreDoluSure>tMetreDoluSureHedef)
					kolScript.bonusAktif=true;
			}
			
			// On each hand change the interval shrinks by degisimEtki and the next one is drawn
			// from the new window. For example, 15 drops to 14.92, giving a window of 7.92 to
			// 14.92.
			elDegistiZaman += Time.deltaTime;
			if(elDegisecekZaman < elDegistiZaman)
			{
				_baslangicDegisimSure -= degisimEtki;
				_baslangicDegisimSure = Mathf.Clamp(_baslangicDegisimSure,minDegisimSure,baslangicDegisimSure);
				elDegisimMin = _baslangicDegisimSure - degisimFark;
				elDegisimMax = _baslangicDegisimSure;
				elDegisecekZaman = UnityEngine.Random.Range(elDegisimMin,elDegisimMax);
				elDegistiZaman = 0;
				elKaldir();
			}
			
			// The expiry check runs before the increment. The counter only grows while a
			// multiplier above 1 is active, so comboBitir fires once per combo.
			if(comboGecenSure>comboSure)
				comboBitir();
			
			if(metreCarpan>1)
				comboGecenSure+=Time.deltaTime;
			
			// The exact comparison with 0 works because Mathf.Clamp pins Zaman to 0. SkorKaydet
			// with an empty finger name takes the stamp path, and OyunBitir clears OyunOynaniyor,
			// so this branch runs once per round.
			if (Zaman == 0) {
				kolScript.ColliderKaldir();
				if(elHamle==0){
					if(!SecurePlayerPrefs.HasKey("emptbuck")){
						SecurePlayerPrefs.SetString("emptbuck","1",hashKey);
						PlayerPrefs.Save();
					}
					Basarim.OzelGonder("eb", 100);
				}
				seyirciScript.Yuh();
				SkorKaydet(false,string.Empty,0,new Vector2(0,0));				
				animatorEl.SetTrigger("Damgala");
				OyunIciMenu.SetActive(false);
				fblparent[1].SetActive(false);
			}
			else {
				// While time remains, the HUD gets the score and multiplier every step.
				skorScript.skor = Skor;
				comboScript.combo = metreCarpan;
				comboScript.Guncelle();
			}
		} 
		else {
			if(MENU.activeSelf) {
				seSure_gecen += Time.deltaTime;
				// After the first idle animation, later ones come every 13 to 25 seconds while
				// MENU is active.
				if(seSure_gecen>seSure_hedef) {
					seSure_hedef = UnityEngine.Random.Range(13f,25f);
					seSure_gecen = 0;
					se_anim.SetTrigger("Oynat");
					se_g_anim.SetTrigger("Oynat");
				}
			}
			if(kameraGecis) {
				// Moves a tenth of the remaining distance per unit of deltaTime. This only runs
				// while no round is being played.
				camera.transform.position = Vector3.Lerp(camera.transform.position,kameraYer[KG],Time.deltaTime*10);
				// Lerp only approaches the target, so positions are rounded to two decimals
				// before comparing. This works because the kameraYer targets are whole numbers.
				if((Mathf.Round(camera.transform.position.x*100)/100f)==kameraYer[KG].x)
					if((Mathf.Round(camera.transform.position.y*100)/100f)==kameraYer[KG].y)
						kameraGecis = false;
			}
		}
	}
	
	public virtual void LateUpdate()
	{
		// tiklandi acts as a one-frame flag: anything that sets it before LateUpdate sees it
		// cleared by the end of that frame.
		if (tiklandi)
			tiklandi = false;
	}
	
	public virtual void Update()
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			switch (KG) {
			case (int)Yerler.Who: ESC.AnaMenu(); break;
			case (int)Yerler.How: ESC.AnaMenu(); break;
			case (int)Yerler.Wow: ESC.AnaMenu(); break;
			case (int)Yerler.Home: 
				SettingsMenu.SetActive(false);
				// On the home position, the first Escape opens the popup on its exit page. A
				// second Escape while that page is showing quits the application.
				if(PopUp.activeSelf && cikisPopUp.activeSelf)
					Application.Quit();
				else
					PopUp.SetActive(true);
				PUC.AktifEt("cikis");
				
				break;
			case (int)Yerler.Game: 
				// In a round, Escape pauses when timeScale is 1. A second press while paused
				// (timeScale 0) goes back to the menu.
				if(OyunOynaniyor && Time.timeScale==1)
					ESC.Durdur();
				else if(OyunOynaniyor && Time.timeScale==0)
					ESC.AnaMenuyeDon();
				break;
			}
		}
	}
	/// <summary>
	/// Handles one tap. When t is false the round ends as a cut via SkorKaydet. When t is true, s
	/// is compared with Son: an adjacent step in the run direction earns oKatki, reaching l or f
	/// reverses the direction, and any other tap resets the run. For example, with l=4, taps
	/// 1,2,3,4,3 give counts 1,2,3,4,5 and flip Yon from 1 to -1 at 4. The parameter f is
	/// overwritten with 1 before use.
	/// </summary>
	public virtual void Hamle(bool t,int s,int l,int f,Ray r,float z,string parmak,int k,Vector2 y)
	{
		if (!OyunOynaniyor)
			return;
		else{
			f=1;
			_Zaman=0;
			if(t) {
				hamleSes.Oynat();
				// Set outside this method. The tap right after a hand change counts as a run
				// continuation whatever its index, and the direction is cleared.
				if(ElDegistiComboDevamEttir) {
					_Zaman+=oKatki;
					comboSayac++;
					ElDegistiComboDevamEttir = false;
					Yon=0;
					comboGecenSure=0;
				}
				else{
					if(Yon == 0)
					{
						// First tap of the round: at f it starts ascending, at l descending, and
						// elsewhere it leaves Yon at 0. It earns the smaller gain either way.
						if(Son == 0)
						{
							if(s==f)
								Yon=1;
							else if(s==l)
								Yon=-1;
							_Zaman+=uKatki;
							comboSayac=1;
						}
						else if(Son+1==s)
						{
							if(s==l)
								Yon=-1;
							else
								Yon=1;
							_Zaman+=oKatki;
							comboSayac++;
						}
						else if(Son-1==s)
						{
							if(s==f)
								Yon=1;
							else
								Yon=-1;
							_Zaman+=oKatki;
							comboSayac++;
						}
						else
						{
							_Zaman+=uKatki;
							comboSayac=1;
						}
					}
					else if(Yon == 1) //POZITIF YON
					{
						if(Son+1==s) {
							if(s==l)
								Yon=-1;
							else
								Yon=1;
							_Zaman+=oKatki;
							comboSayac++;
						}
						else{
							_Zaman+=uKatki;
							comboSayac=1;
							seyirciScript.yuhBuyuk=false;
							if(metreCarpan>1) {
								if(metreCarpan>5)
									seyirciScript.yuhBuyuk=true;
								comboBitir();
							}
							if(UnityEngine.Random.Range(0,1f)>0.7f && metreCarpan==1 && Zaman/tasakSure<0.4f) {
								seyirciScript.Yuh();
							}
						}
					}
					else if(Yon == -1) //NEGATIF YON
					{
						if(Son-1==s) {
							if(s==f)
								Yon=1;
							else
								Yon=-1;
							_Zaman+=oKatki;
							comboSayac++;
						}
						else{
							_Zaman+=uKatki;
							comboSayac=1;
							seyirciScript.yuhBuyuk=false;
							if(metreCarpan>1) {
								if(metreCarpan>4)
									seyirciScript.yuhBuyuk=true;
								comboBitir();
							}
							if(UnityEngine.Random.Range(0,1f)<0.3f && metreCarpan == 1 && Zaman/tasakSure<0.4f)
								seyirciScript.Yuh();
						}
					}
					
					// Subtracts the gap since the previous tap from the expiry counter. This has
					// to run before sonHamleZamani is updated below.
					if(comboSayac>1)
						comboGecenSure-=(z-sonHamleZamani);
					// After at least three run taps, a gap longer than the current allowance ends
					// the combo. For example, with a 0.825 allowance, a 0.9 second gap breaks it.
					if(z-sonHamleZamani>_comboAralik && comboSayac>2) {
						if(metreCarpan>4)
							seyirciScript.yuhBuyuk=true;
						comboBitir();
					}
				}
				
				// Direction hint for the tutorial: ascending unless descending. At f it is forced
				// true and at l it is forced false.
				bool tutSon = Yon != -1;
				if(s==f)
					tutSon=true;
				else if(s==l)
					tutSon=false;
				tutScript.IslemYap(kolScript.onceki,s-1,tutSon);
				// Son and sonHamleZamani are only updated after every comparison above has used
				// the old values.
				Son = s;
				hamle++;
				elHamle++;
				sonHamleZamani=z;
				
				Quaternion aci = Quaternion.Euler(0,0,(UnityEngine.Random.Range(-60f,-25f)));
				hamleYaratici.Goster(r.origin,aci);
				
				// A multiplier step happens on counts 10, 20, and so on: 10 gives 2 and 20 gives
				// 3. Each step also tightens the gap allowance, for example from 0.9 to 0.825.
				if((comboSayac%comboHamle)==0 && comboSayac != 0) {
					metreCarpan = (comboSayac/comboHamle)+1;
					seyirciScript.clipIndex = metreCarpan;
					seyirciScript.Oynat();
					comboGecenSure=0;
					_comboAralik-=0.075f;
					
					if(metreCarpan>mCom)
						Basarim.AnlikKontrol(metreCarpan,"Combo",100);
					
					GameObject gaz = (GameObject) gazYaratici.Goster_();
					gazYaratici.gScript(gaz).iyiMi = true;
					gaz.SetActive(true);
				}
				
				aci = Quaternion.Euler(0,0,(UnityEngine.Random.Range(-15f,15f)));
				// Each valid tap scores 10 times the multiplier, shown as a floating label at the
				// tap ray's origin.
				int yazi = 10*metreCarpan;
				puanYaratici.SetLabel((GameObject) puanYaratici.Goster(r.origin,aci),yazi);
				Skor+=yazi;
				
				// Time gain = base x hamleKatki x m x log10(m). At m=1, log10 is 0, so taps add no
				// time. At m=2 a run tap adds 1 x 0.09 x 2 x 0.301, about 0.054 s; at m=3 it adds
				// about 0.129 s.
				_Zaman*=hamleKatki;
				_Zaman*=(metreCarpan * Mathf.Log10(metreCarpan));
				Zaman+=_Zaman;
			}
			else{
				SkorKaydet(true,parmak,k,y);
			}
		}
	}
	
	/// <summary>
	/// Resets the combo. Note that comboSayac goes to 1, not 0, so the next run tap continues
	/// counting from there.
	/// </summary>
	public virtual void comboBitir() {
		metreCarpan = 1;
		comboSayac = 1;
		comboGecenSure = 0;
		_comboAralik = comboAralik;
		GameObject gaz = (GameObject) gazYaratici.Goster_();
		gazYaratici.gScript(gaz).iyiMi = false;
		gaz.SetActive(true);
		seyirciScript.Yuh();
	}
	
	public virtual void elKaldir()
	{
		animatorEl.SetTrigger("Degis");
	}
	
	/// <summary>
	/// Formats seconds as minutes:seconds with two-digit seconds: 125 gives "2:05" and 60 gives
	/// "1:00".
	/// </summary>
	public virtual string S2DS(int saniye)
	{
		string dk = (saniye/60).ToString();
		string sn = (saniye%60).ToString();
		if(int.Parse(sn)<10)
			sn = "0"+sn;
		return dk+":"+sn;
	}
	
	/// <summary>
	/// Ends a round. Records are compared before the round fields are reset. kesti chooses between
	/// the cut path and the non-cut path, and OyunBitir is called last so it sees the fresh sSure.
	/// </summary>
	public virtual void SkorKaydet(bool kesti,string parmak,int k,Vector2 y)
	{
		bool Yuksek = false;
		bool PuanYuksekmesi = false;
		bool SureYuksekmesi = false;
		string kesilenParmak=null;
		string parmakSay=null;
		yenileTus.SetActive(false);
		if(Skor>yPuan)
		{
			yPuan=Skor;
			PuanYuksekmesi=true;
			Yuksek=true;
		}
		if(Sure>ySure) {
			ySure=(int)Sure;
			SureYuksekmesi=true;
		}
		
		if(kesti) {
			int p;
			kEl++;
			GAHitGonder("Kesildi",parmak);
			// Finger names are matched exactly and map to the stat key and index passed to
			// kolScript.Kopar. "El" gets 100, which takes the whole-hand path below.
			switch (parmak) {
			case "Baş":
				p_1++;
				kesilenParmak="p_1";
				parmakSay=p_1.ToString();
				p=0;
				break;
			case "İşaret":
				p_2++;
				kesilenParmak="p_2";
				parmakSay=p_2.ToString();
				p=1;
				break;
			case "Orta":
				p_3++;
				kesilenParmak="p_3";
				parmakSay=p_3.ToString();
				p=2;
				break;
			case "Yüzük":
				p_4++;
				kesilenParmak="p_4";
				parmakSay=p_4.ToString();
				p=3;
				break;
			case "Serçe":
				p_5++;
				kesilenParmak="p_5";
				parmakSay=p_5.ToString();
				p=4;
				break;
			case "El":
				p_el++;
				kesilenParmak="p_el";
				parmakSay=p_el.ToString();
				p=100;
				break;
			default:
				p=0;
				break;
			}
			
			// For a finger, the scene swaps after 0.6 s and the save runs after 3.5 s. For the
			// whole hand, the knife animation plays, the save runs after 1.5 s and the in-game
			// menu appears after 1 s.
			if(p != 100) {
				StartCoroutine(SahneAktif());
				StartCoroutine(SkorGecikmeliKaydet(SureYuksekmesi,PuanYuksekmesi,kesilenParmak,parmakSay,3.5f));
			}
			else {
				BicakAnim.SetTrigger("Ele Gir");
				StartCoroutine(SkorGecikmeliKaydet(SureYuksekmesi,PuanYuksekmesi,kesilenParmak,parmakSay,1.5f));
				StartCoroutine(MenuGoster());
			}
			kolScript.Kopar(k,y,p);
			if(PlayerPrefs.GetInt("Vibration")==1)
				Handheld.Vibrate();
			
			Basarim.AnlikKontrol(p,"Parmak",float.Parse(parmakSay));
			// kEl is the lifetime cut count, so this special is only sent on the first cut ever
			// stored.
			if(kEl==1)
				Basarim.OzelGonder("fb", 100);
		}
		else {
			if(PlayerPrefs.GetInt("Vibration")==1)
				Handheld.Vibrate();
			
			// "Reset" and "Geri" only log the event and schedule no save. Any other name,
			// including the empty one from FixedUpdate, counts a stamp and saves after 2 s.
			if(parmak=="Reset")
				GAHitGonder("Yeniden Başladı","NaN");
			else if(parmak=="Geri")
				GAHitGonder("Menüye Döndü","NaN");
			else{
				bTas++;
				GAHitGonder("Damgalandı","NaN");
				StartCoroutine(SkorGecikmeliKaydetDamga(SureYuksekmesi,PuanYuksekmesi,2f));
			}
		}
		
		sSkor = Skor;
		sSure = Sure;
		
		paylasTus.Skor = Skor;
		paylasTus.Sure = (int)Sure;
		// The share button is primed only when the score beat the stored best; a duration record
		// alone does not prime it.
		paylasTus.pendingShare = Yuksek;
		wowScript.Update_();
		
		// Restores the round fields to their starting values. Zaman is set to a literal 10, not to
		// tasakSure.
		Son = 0;
		Yon = 0;
		Zaman = 10;
		Skor = 0;
		Sure = 0;
		comboGecenSure = 0;
		comboSayac=1;
		metreCarpan = 1;
		elDegistiZaman = 0;
		elHamle = 0;
		_comboAralik = comboAralik;
		
		_baslangicDegisimSure = baslangicDegisimSure;
		elDegisimMin = _baslangicDegisimSure - degisimFark;
		elDegisimMax = _baslangicDegisimSure;
		// Draws the next round's first hand change from the restored window.
		elDegisecekZaman = UnityEngine.Random.Range(elDegisimMin,elDegisimMax);
		elDegistiZaman = 0;
		
		kolScript.bonusAktif=false;
		OyunBitir();
	}
	
	public virtual IEnumerator SahneAktif() {
		yield return new WaitForSeconds(0.6f);
		// Waits 0.6 s so the cut animation can play before the result screen replaces the arms and
		// meter.
		if(BicakAnim.GetCurrentAnimatorStateInfo(0).IsName("Bıçak Parmağa Gir"))
			BicakAnim.SetTrigger("Bekle");
		BiraEkran.SetActive(true);
		Kol[0].SetActive(false);
		Kol[1].SetActive(false);
		Kol[2].SetActive(false);
		TMetre.SetActive(false);
	}
	
	public virtual IEnumerator MenuGoster() {
		yield return new WaitForSeconds(1.0f);
		OyunIciMenu.SetActive(true);
		fblparent[1].SetActive(true);
	}
	
	public virtual void OnApplicationQuit() {
		// Only the current unfinished round is compared here. Note that GC gets the current Skor,
		// while ySure is the stored best.
		if(Skor>yPuan) {
			yPuan=Skor;
			SecurePlayerPrefs.SetString("yPuan",yPuan.ToString(),hashKey);
		}

		GC.SkorGonder(Skor);
		
		if(Sure>ySure) {
			ySure=(int)Sure;
			SecurePlayerPrefs.SetString("ySure",ySure.ToString(),hashKey);
		}
		GC.SureGonder(ySure);
		
		PlayerPrefs.Save();
		
		googleAnalytics.Dispose();//Google Analytics hesabının session(bağlantısını) sonlandırıyoruz.
		googleAnalytics.StopSession();
	}
	
	/// <summary>
	/// Shows the game root with the blocker on, starts the meter animation and sound, then closes
	/// the eyes 0.4 s later. KameraTasi removes the blocker.
	/// </summary>
	public virtual IEnumerator GozKapatma() {
		Engelleyici.SetActive(true);
		OYUN.SetActive(true);
		damga.SetActive(false);
		animatorTmetre.SetTrigger("Dön");
		animatorTmetreGolge.SetTrigger("Dön");
		tmetreses.Play();
		yield return new WaitForSeconds(0.4f);
		Goz.SetTrigger("GozKapa");
	}
	
	public virtual void KameraTasi() {
		Engelleyici.SetActive(false);
		MENU.SetActive(false);
		FbMenuTasi(1);
		fblparent[1].SetActive(false);
		googleAnalytics.LogScreen("Oyun İçi");
		// Jumps straight to the game position and cancels any glide in progress.
		camera.transform.position=kameraYer[(int)Yerler.Game];
		kameraGecis = false;
		if(ilkOyun)
		{
			// HUD offsets scale with screen height. For example, at 1080 pixels ComboGaz gets
			// 388.3 and 593.4.
			ComboGaz.transform.ScreenPlacement(ScreenPosition.TopRight,new Vector2(Screen.height/2.781f,Screen.height/1.82f));
			TMetre.transform.ScreenPlacement(ScreenPosition.TopCenter,new Vector2(Screen.height/12.62f,Screen.height/8.12f));
			OyunIciMenuTus.transform.ScreenPlacement(ScreenPosition.MiddleLeft,new Vector2(Screen.height/(3.55f),Screen.height/2f));
		}
	}
	
	/// <summary>
	/// animSure is used as the countdown Animator speed. Values above 1 shorten the countdown.
	/// </summary>
	public virtual void GeriSay(float animSure) {
		_2dKamera.camera.enabled = true;
		OyunIciMenu.SetActive(false);
		fblparent[1].SetActive(false);
		BiraEkran.SetActive(false);
		TMetre.SetActive(true);
		Kol[0].SetActive(true);
		Kol[1].SetActive(true);
		Kol[2].SetActive(true);
		if(BicakAnim.GetCurrentAnimatorStateInfo(0).IsName("Bıçak Ele Gir"))
			BicakAnim.SetTrigger("Bekle");
		elKaldir();
		kanScript.oYy = 1;
		GeriSayim.speed = animSure;
		GeriSayim.SetTrigger("Say");
		kolScript.onceki=1;
		kolScript.ilk=true;
		tutScript.Gsure=0;
		tutScript.Sifirla(1);
		comboScript.combo=1;
		comboScript.Guncelle();
		// On the first round since the menu, this pulls the knife and shows a starting good gas
		// marked Basla.
		if(ilkOyun)
		{
			animatorBicak.SetTrigger("Cek");
			GameObject gaz = (GameObject) gazYaratici.Goster_();
			gazYaratici.gScript(gaz).iyiMi = true;
			gazYaratici.gScript(gaz).Basla = true;
			gaz.SetActive(true);
			ilkOyun=false;
		}
	}
	
	public virtual void OyunBasla() {
		OyunOynaniyor = true;
		elDegisecekZaman = UnityEngine.Random.Range(elDegisimMin,elDegisimMax);
		
		yprekor.SetActive(false);
		ysrekor.SetActive(false);
		ysvprekor.SetActive(false);
		
		// Play counters that OynamaKontrol compares with its thresholds. Both are saved right
		// away.
		PlayerPrefs.SetInt("Oynanma",PlayerPrefs.GetInt("Oynanma")+1);
		PlayerPrefs.SetInt("Oynanmafb",PlayerPrefs.GetInt("Oynanmafb")+1);
		
		PlayerPrefs.Save();
		
		tutScript.Gsure=0;
		tutScript.Sifirla(1);
	}
	
	public virtual void OyunBitir() {
		OyunOynaniyor = false;
		kameraGecis = false;
		kolScript.ilk = true;
		googleAnalytics.LogScreen("Oyun Sonu");
		
		// A round over 9 seconds, or the third short round in a row, adds 1 to the count. It adds
		// 1 more over 123 s and 1 more over 258 s: for example, 130 s adds 2.
		if(sSure>9 || arkaArkaya>1)
		{
			kacoyunoldu++;
			arkaArkaya=0;
			if(sSure>123)
				kacoyunoldu++;
			if(sSure>258)
				kacoyunoldu++;
		}
		else
			arkaArkaya++;
		
		if(kacoyunoldu>3 && !IAP.SatinAlindi)
		{
			// The check uses arkaArkaya after it was updated above. The ad plays 1.23 s later and
			// the count restarts only when it plays.
			if(sSure>9 || arkaArkaya > 0)
			{
				StartCoroutine(AC.WaitAndPlay(1.23f));
				kacoyunoldu=0;
			}
		}
	}
	
	/// <summary>
	/// Only sets the target. FixedUpdate does the glide, and only while no round is being played.
	/// </summary>
	public virtual void KameraGit(int y) {
		kameraGecis = true;
		KG = y;
		// Moving to the menu also triggers whoScript as if it had been clicked.
		if (y==(int)Yerler.Home) {
			whoScript.OnMouseDown();
		}
	}
	
	public virtual void MenuyeDon() {
		// A round still being played ends as "Geri", so records are compared but nothing is saved.
		if (OyunOynaniyor) {
			SkorKaydet(false,"Geri",0,new Vector2(0,0));
		}
		kanScript.oYy = 1;
		googleAnalytics.LogScreen("Ana Menü");
		camera.transform.position=kameraYer[(int)Yerler.Home];
		BiraEkran.SetActive(false);
		Kol[0].SetActive(true);
		Kol[1].SetActive(true);
		Kol[2].SetActive(true);
		// Returns each knife animator to its waiting state unless it is already there.
		if(!animatorBicak.GetCurrentAnimatorStateInfo(0).IsName("Bıçak Bekle"))
			animatorBicak.SetTrigger("Bekle");
		if(!BicakAnim.GetCurrentAnimatorStateInfo(0).IsName("bıçak sapla bekle"))
			BicakAnim.SetTrigger("Bekle");
		ilkOyun = true;
		_2dKamera.camera.enabled = false;
		
		kacoyunoldu=0;
		
		damga.SetActive(false);
		MENU.SetActive(true);
		StartCoroutine(OyunInaktif());
	}
	
	public virtual IEnumerator OyunInaktif() {
		// Hiding the game root 0.1 s after MENU is shown avoids a frame with neither visible, and
		// then the popup pacing is checked.
		yield return new WaitForSeconds(0.1f);
		damga.SetActive(false);
		OYUN.SetActive(false);
		FbMenuTasi(0);		
		OynamaKontrol();
	}
	
	public virtual void OynamaKontrol()
	{
		// The popup fires when play count times the multiplier exceeds 49, and the multiplier
		// halves each time, doubling the next wait. Awake stores both multipliers as 1 on first run.
		if((PlayerPrefs.GetInt("Oynanmafb")*PlayerPrefs.GetFloat("fbcarpan"))>49) {
			// With multiplier 1 the first popup comes on play 50. After halving to 0.5, the next
			// one needs 100 plays. It is skipped, with the counters kept, while FBK.GirisVar() is
			// true.
			if(!FBK.GirisVar()) {
				PlayerPrefs.SetInt("Oynanmafb",0);
				PlayerPrefs.SetInt("Oynanma",0);
				PlayerPrefs.SetFloat("fbcarpan",PlayerPrefs.GetFloat("fbcarpan")*0.5f);
				PopUp.SetActive(true);
				PUC.AktifEt("fbgir");
			}
		}
		// Same pattern for the second popup: the threshold of 75 plays grows to 150 and then 300.
		if((PlayerPrefs.GetInt("Oynanma")*PlayerPrefs.GetFloat("oynanmacarpan"))>74) {
			PlayerPrefs.SetInt("Oynanma",0);
			PlayerPrefs.SetFloat("oynanmacarpan",PlayerPrefs.GetFloat("oynanmacarpan")*0.5f);
			PopUp.SetActive(true);
			PUC.AktifEt("puan");
		}
		PlayerPrefs.Save();
	}
	
	public virtual void GAHitGonder(string h,string t) {
		// Logs under the platform name as category, with a value of 1.
		googleAnalytics.LogEvent(Application.platform.ToString(),h,t,1);//Session içinden alınacak metrikler...
	}
	
	/// <summary>
	/// Shows the matching record badge, or the combined one when both records were beaten. After
	/// the delay it reports the bests and writes only the changed records plus the stamp count.
	/// </summary>
	public virtual IEnumerator SkorGecikmeliKaydetDamga(bool skorTipSure,bool skorTipPuan,float sure) {
		if(skorTipSure)
			ysrekor.SetActive(true);
		if(skorTipPuan)
			yprekor.SetActive(true);
		if(skorTipPuan && skorTipSure) {
			yprekor.SetActive(false);
			ysrekor.SetActive(false);
			ysvprekor.SetActive(true);
		}			
		yield return new WaitForSeconds(sure);
		GC.SkorGonder(yPuan);
		GC.SureGonder(ySure);
		if(skorTipSure)
			SecurePlayerPrefs.SetString("ySure",ySure.ToString(),hashKey);
		if(skorTipPuan)
			SecurePlayerPrefs.SetString("yPuan",yPuan.ToString(),hashKey);
		SecurePlayerPrefs.SetString("bTas",bTas.ToString(),hashKey);
		PlayerPrefs.Save();
	}
	
	/// <summary>
	/// Same as the stamp version, but it also writes the cut count and the count for the finger key
	/// chosen in SkorKaydet.
	/// </summary>
	public virtual IEnumerator SkorGecikmeliKaydet(bool skorTipSure,bool skorTipPuan,string kesilenParmak,string parmakSay,float sure) {
		if(skorTipSure)
			ysrekor.SetActive(true);
		if(skorTipPuan)
			yprekor.SetActive(true);
		if(skorTipPuan && skorTipSure) {
			yprekor.SetActive(false);
			ysrekor.SetActive(false);
			ysvprekor.SetActive(true);
		}			
		yield return new WaitForSeconds(sure);
		GC.SkorGonder(yPuan);
		GC.SureGonder(ySure);
		if(skorTipSure)
			SecurePlayerPrefs.SetString("ySure",ySure.ToString(),hashKey);
		if(skorTipPuan)
			SecurePlayerPrefs.SetString("yPuan",yPuan.ToString(),hashKey);
		SecurePlayerPrefs.SetString("kEl",kEl.ToString(),hashKey);
		SecurePlayerPrefs.SetString(kesilenParmak,parmakSay,hashKey);
		
		PlayerPrefs.Save();
	}	
	
	/// <summary>
	/// Reparents the FBL and FBC objects between the two fblparent holders. y=0 is used on return
	/// to the menu and y=1 on entering the game. The height and sort order come from the arrays at
	/// index y.
	/// </summary>
	public virtual void FbMenuTasi(int y)
	{			
		FBL.transform.SetParent(fblparent[y].transform);
		FBC.transform.SetParent(fblparent[y].transform);
		
		LayoutElement le = (LayoutElement)FBL_C.GetComponent(typeof(LayoutElement));
		
		le.minHeight = fbcyukseklik[y];
		
		Canvas c = (Canvas)FBL.GetComponent(typeof(Canvas));
		c.sortingOrder = fborder[y];
		
		// fbknm holds six coordinates: [0],[1] for FBL and [4] for FBC when y is 0, and [2],[3]
		// and [5] otherwise. FBC's x is reset to 0 in both cases.
		if(y==0) {
			FBL.transform.localPosition = new Vector3(fbknm[0],FBL.transform.localPosition.y,FBL.transform.localPosition.z);
			FBL.transform.localPosition = new Vector3(FBL.transform.localPosition.x,fbknm[1],FBL.transform.localPosition.z);
			FBC.transform.localPosition = new Vector3(FBC.transform.localPosition.x,fbknm[4],FBC.transform.localPosition.z);
			FBC.transform.localPosition = new Vector3(0,FBC.transform.localPosition.y,FBC.transform.localPosition.z);
		}
		else {
			FBL.transform.localPosition = new Vector3(fbknm[2],FBL.transform.localPosition.y,FBL.transform.localPosition.z);
			FBL.transform.localPosition = new Vector3(FBL.transform.localPosition.x,fbknm[3],FBL.transform.localPosition.z);
			FBC.transform.localPosition = new Vector3(FBC.transform.localPosition.x,fbknm[5],FBC.transform.localPosition.z);
			FBC.transform.localPosition = new Vector3(0,FBC.transform.localPosition.y,FBC.transform.localPosition.z);
		}
	}
}
