/*
 * MonoBehaviours for a Unity game that wire clicks, physics pushes, scrolling and fading
 * materials, menu tabs, settings toggles and achievements to shared scene objects. A click on a
 * HamleKontrol object forwards its settings to the shared oyunKontrol and sets its tiklandi flag.
 * HopKontrol reads that flag every frame to push its body with a random force. The UI classes show
 * and hide canvases, tabs and delayed objects, and ayartusKontrol flips values kept in
 * PlayerPrefs. basarimKontrol reads stored progress and either reports it through GC or lights
 * local icons.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class HamleKontrol : MonoBehaviour {
	public oyunKontrol Oyun;
	public bool Tip;
	public int Sira;
	public int last;
	public int first = 1;
	public string parmak = string.Empty;
	public int el_parmak;
	public Vector2 yonelme;
	public virtual void OnMouseDown () {
		Oyun.Hamle(Tip, Sira, last, first, Camera.main.ScreenPointToRay(Input.mousePosition), Time.timeSinceLevelLoad, parmak, el_parmak, yonelme);
		Oyun.tiklandi = true;
	}
}
[System.Serializable]
public class HopKontrol : MonoBehaviour {
	public oyunKontrol Oyun;
	public float Siddet = 100f;
	public float xRandMin = -0.4f;
	public float xRandMax = 0.4f;
	public float yRandMin = 0.5f;
	public float yRandMax = 1.5f;
	public virtual void Update () {
		if (Oyun.tiklandi) {
			// These checks compare signed velocity, so any leftward or downward motion also passes
			// them. The force is added on every frame in which tiklandi stays set and the body is
			// slow enough.
			if (rigidbody2D.velocity.x < 0.05f) {
				if (rigidbody2D.velocity.y < 0.05f) {
					// A multiplier of 1 is replaced by 2, because Log10(1) is 0 and would cancel
					// the force. With 2 the factor is 1.5*0.301≈0.45, and a multiplier of 10 gives
					// 1.5. Values between 0 and 1 make the factor negative.
					var carpan = Oyun.metreCarpan != 1 ? Oyun.metreCarpan : 2;
					var kuvvetCarpan = 1.5f * Mathf.Log10(carpan);
					// Example: Siddet 100, factor 1.5 and a y roll of 1.0 give an upward force of
					// 150. The x part can point either way because its range spans zero.
					rigidbody2D.AddForce(new Vector2(Siddet * Random.Range(xRandMin, xRandMax) * kuvvetCarpan, Siddet * Random.Range(yRandMin, yRandMax) * kuvvetCarpan));
				}
			}
		}
	}
}
[System.Serializable]
public class KanKontrol : MonoBehaviour {
	public float oX;
	public float oY;
	public float oXmin;
	public float oXmax = 0.15f;
	public float oYmin = 0.72f;
	public float oYmax = 1;
	public float xYon = 0.1f;
	public float oYy = 1f;
	public float gecikme;
	public float gecti;
	public virtual void Start () {
		gecti = 0;
	}
	public virtual void FixedUpdate () {
		// Inside FixedUpdate, Unity's Time.deltaTime returns the fixed step, so gecti counts real
		// physics time.
		gecti += Time.deltaTime;
		if (gecti > gecikme) {
			// oYy maps onto the y range: 1 gives oYmin (0.72), 0 gives oYmax (1), and 0.5 gives
			// 0.86.
			oY = oYmax - ((oYmax - oYmin) * oYy);
			oX += (Time.deltaTime * xYon);
			oX = Mathf.Clamp(oX, oXmin, oXmax);
			oY = Mathf.Clamp(oY, oYmin, oYmax);
			renderer.material.SetTextureOffset("_MainTex", new Vector2(oX, oY));
			// Exact equality works because Clamp returns the bound itself. For example,
			// 0.149+0.002 clamps to exactly 0.15 and reverses xYon.
			if (oX == oXmax || oX == oXmin) {
				xYon = -xYon;
			}
		}
	}
}
[System.Serializable]
public class UIKontrol : MonoBehaviour {
	public Canvas canvas;
	/// <summary>
	/// The canvas is fetched before Gizle hides it, so it need not be set in the inspector.
	/// </summary>
	public virtual void Start () {
		canvas = (Canvas)GetComponent("Canvas");
		// Activating before hiding leaves the object active in the hierarchy while its canvas
		// stays invisible until Goster is called.
		Aktif();
		Gizle();
	}
	public virtual void Goster () {
		canvas.enabled = true;
	}
	public virtual void Gizle () {
		canvas.enabled = false;
	}
	public virtual void Aktif () {
		gameObject.SetActive(true);
	}
	public virtual void Pasif () {
		gameObject.SetActive(false);
	}
}
[System.Serializable]
public class UIboyutKontrol : MonoBehaviour {
	public float Yukseklik;
	public float Genislik;
	public RectTransform rectTransform;
	public virtual void Start () {
		rectTransform = (RectTransform)GetComponent(typeof(RectTransform));
	}
	/// <summary>
	/// Sets the height to Eleman*Yukseklik*3 and keeps the current width. For example, 4 elements
	/// at height 20 give 240.
	/// </summary>
	public virtual void YukseklikAyarla (int Eleman) {
		// The RectTransform is fetched again here in case this is called before Start has run.
		if (rectTransform == null) {
			rectTransform = (RectTransform)GetComponent(typeof(RectTransform));
		}
		rectTransform.sizeDelta = new Vector2(rectTransform.sizeDelta.x, Eleman * Yukseklik * 3);
	}
	public virtual void GenislikAyarla (int Eleman) {
		if (rectTransform == null) {
			rectTransform = (RectTransform)GetComponent(typeof(RectTransform));
		}
	}
}
[System.Serializable]
public class _elKontrol : MonoBehaviour {
	public GameObject DelayedTarget;
	/// <summary>
	/// Each enable restarts the 0.1 s wait before DelayedTarget is shown, while disabling hides the
	/// target at once.
	/// </summary>
	public virtual void OnEnable () {
		StartCoroutine_Auto(AktifEt());
	}
	public virtual void OnDisable () {
		DelayedTarget.SetActive(false);
	}
	public virtual IEnumerator AktifEt () {
		yield return new WaitForSeconds(0.1f);
		DelayedTarget.SetActive(true);
	}
}
[System.Serializable]
public class anakapatKontrol : MonoBehaviour {
	public GameObject Menu;
	/// <summary>
	/// Clicking this object deactivates Menu.
	/// </summary>
	public virtual void OnMouseDown () {
		Menu.SetActive(false);
	}
}
[System.Serializable]
public class anamenuKontrol : MonoBehaviour {
	public GameObject RemoveAdsTab;
	public GameObject SettingsTab;
	public Component[] Childs_remove;
	public Component[] Childs_settings;
	public Component[] Childs_remove_;
	public Component[] Childs_settings_;
	public int i;
	/// <summary>
	/// Caches renderers and 2D colliders under each tab, then deactivates this menu so it starts
	/// hidden. GetComponentsInChildren also returns each tab's own components, so the loops below
	/// overwrite the sorting orders set directly on the tab roots.
	/// </summary>
	public virtual void Awake () {
		Childs_remove = RemoveAdsTab.GetComponentsInChildren(typeof(Renderer));
		Childs_settings = SettingsTab.GetComponentsInChildren(typeof(Renderer));
		Childs_remove_ = RemoveAdsTab.GetComponentsInChildren(typeof(Collider2D));
		Childs_settings_ = SettingsTab.GetComponentsInChildren(typeof(Collider2D));
		gameObject.SetActive(false);
	}
	public virtual void ShowAdsTab () {
		// The active tab's renderers go to layer 2, children tagged "oneal" go above them to 3,
		// and children named "kalp" keep their order. The other tab's renderers are set to 1.
		RemoveAdsTab.renderer.sortingOrder = 2;
		SettingsTab.renderer.sortingOrder = 0;
		for (i = 0; i < Childs_remove.Length; i++) {
			if (Childs_remove[i].name != "kalp") {
				Childs_remove[i].renderer.sortingOrder = 2;
			}
			if (Childs_remove[i].tag == "oneal") {
				Childs_remove[i].renderer.sortingOrder = 3;
			}
		}
		for (i = 0; i < Childs_settings.Length; i++) {
			Childs_settings[i].renderer.sortingOrder = 1;
		}
		for (i = 0; i < Childs_remove_.Length; i++) {
			Childs_remove_[i].collider2D.enabled = true;
		}
		for (i = 0; i < Childs_settings_.Length; i++) {
			Childs_settings_[i].collider2D.enabled = false;
		}
		// The collider loops also disable one tab root's own collider, so both roots are switched
		// on again here to keep the two tab headers clickable.
		RemoveAdsTab.collider2D.enabled = true;
		SettingsTab.collider2D.enabled = true;
	}
	public virtual void ShowSetTab () {
		SettingsTab.renderer.sortingOrder = 2;
		RemoveAdsTab.renderer.sortingOrder = 0;
		for (i = 0; i < Childs_settings.Length; i++) {
			// Children tagged "carpi" are drawn above the rest of the settings tab.
			if (Childs_settings[i].tag == "carpi") {
				Childs_settings[i].renderer.sortingOrder = 3;
			} else {
				Childs_settings[i].renderer.sortingOrder = 2;
			}
		}
		for (i = 0; i < Childs_remove.Length; i++) {
			if (Childs_remove[i].name != "kalp") {
				Childs_remove[i].renderer.sortingOrder = 1;
			}
		}
		for (i = 0; i < Childs_remove_.Length; i++) {
			Childs_remove_[i].collider2D.enabled = false;
		}
		for (i = 0; i < Childs_settings_.Length; i++) {
			Childs_settings_[i].collider2D.enabled = true;
		}
		RemoveAdsTab.collider2D.enabled = true;
		SettingsTab.collider2D.enabled = true;
	}
}
[System.Serializable]
public class ayartusKontrol : MonoBehaviour {
	public dilKontrol dilScript;
	public sesKontrol sesScript;
	public GameObject carpi;
	public ayar bagimli;
	public GameObject text;
	public tutorialKontrol yardimScript;
	public IAParaKontrol IAP;
	public virtual void Start () {
		switch (bagimli) {
		case ayar.Ses:
			carpi.SetActive(PlayerPrefs.GetInt("Sound") == 0);
			break;
		case ayar.Muzik:
			carpi.SetActive(PlayerPrefs.GetInt("Music") == 0);
			break;
		case ayar.Titresim:
			carpi.SetActive(PlayerPrefs.GetInt("Vibration") == 0);
			break;
		case ayar.Yardim:
			if (PlayerPrefs.GetInt("Guide") == 0) {
				text.SetActive(false);
				carpi.SetActive(true);
			} else {
				text.SetActive(true);
				carpi.SetActive(false);
			}
			break;
		default:
			break;
		}
	}
	public virtual void OnMouseDown () {
		switch (bagimli) {
		case ayar.Dil:
			// Any value other than "Turkish" switches to "Turkish".
			dilScript.DilGuncelle(dilScript.Dil == "Turkish" ? "English" : "Turkish");
			break;
		case ayar.Ses:
			// The returned bool is taken as the new on-state: true hides carpi and false shows it.
			if (sesScript.SesDurumDegistir()) {
				carpi.SetActive(false);
			} else {
				carpi.SetActive(true);
			}
			break;
		case ayar.Muzik:
			if (sesScript.MuzikDurumDegistir()) {
				carpi.SetActive(false);
			} else {
				carpi.SetActive(true);
			}
			break;
		case ayar.Titresim:
			if (sesScript.TitresimDurumDegistir()) {
				carpi.SetActive(false);
			} else {
				carpi.SetActive(true);
			}
			break;
		case ayar.Yardim:
			// Flips Guide between 0 and 1 and writes it to disk at once with PlayerPrefs.Save.
			// Turning it on only sets yardimScript.acik, while turning it off calls Kapat.
			if (PlayerPrefs.GetInt("Guide") == 0) {
				PlayerPrefs.SetInt("Guide", 1);
				text.SetActive(true);
				carpi.SetActive(false);
				yardimScript.acik = true;
			} else {
				PlayerPrefs.SetInt("Guide", 0);
				yardimScript.Kapat();
				text.SetActive(false);
				carpi.SetActive(true);
			}
			PlayerPrefs.Save();
			break;
		case ayar.SatinAlim:
			IAP.SatinAl();
			break;
		case ayar.GeriGetirme:
			IAP.GeriGetir();
			break;
		default:
			break;
		}
	}
}
[System.Serializable]
public class basarimKontrol : MonoBehaviour {
	public gamecenterKontrol GC;
	public SecurePlayerPrefs SecurePlayerPrefs;
	public string hashKey = "YOUR_HASH_KEY";
	/// <summary>
	/// Icon indices used by BasarimAc: 0 fb, 1 eb, 2 cm, 3 cg, 4 nl, 5 np, 6 fib, 7 am, 8 lf, 9 gs.
	/// </summary>
	public UnityEngine.UI.Image[] Yereller;
	public Dictionary<string, string> androidBasarimlar = new Dictionary<string, string>();
	public virtual void Awake () {
		androidBasarimlar["fb"] = "YOUR_ACHIEVEMENT_ID_FB";
		androidBasarimlar["eb"] = "YOUR_ACHIEVEMENT_ID_EB";
		androidBasarimlar["cm"] = "YOUR_ACHIEVEMENT_ID_CM";
		androidBasarimlar["cg"] = "YOUR_ACHIEVEMENT_ID_CG";
		androidBasarimlar["sd"] = "YOUR_ACHIEVEMENT_ID_SD";
		androidBasarimlar["nl"] = "YOUR_ACHIEVEMENT_ID_NL";
		androidBasarimlar["np"] = "YOUR_ACHIEVEMENT_ID_NP";
		androidBasarimlar["fib"] = "YOUR_ACHIEVEMENT_ID_FIB";
		androidBasarimlar["am"] = "YOUR_ACHIEVEMENT_ID_AM";
		androidBasarimlar["lf"] = "YOUR_ACHIEVEMENT_ID_LF";
		androidBasarimlar["gs"] = "YOUR_ACHIEVEMENT_ID_GS";
		androidBasarimlar["tb"] = "YOUR_ACHIEVEMENT_ID_TB";
	}
	/// <summary>
	/// Does nothing unless basit is set. When gonder is true, stored progress is sent through GC;
	/// otherwise the matching local icons are lit. For example, a stored mCom of 11 lights icons 2
	/// and 3.
	/// </summary>
	public virtual void BasarimlariKontrolEt (bool basit, bool gonder) {
		if (basit) {
			var deger_mCom = UnityScript.Lang.UnityBuiltins.parseInt(SecurePlayerPrefs.GetString("mCom", hashKey));
			if (10 <= deger_mCom) {
				if (gonder) {
					GC.BasarimGonder(androidBasarimlar["cm"], 100f);
				} else {
					BasarimAc(2);
				}
				if (11 <= deger_mCom) {
					if (gonder) {
						GC.BasarimGonder(androidBasarimlar["cg"], 100f);
					} else {
						BasarimAc(3);
					}
				}
			}
			if (0 < UnityScript.Lang.UnityBuiltins.parseInt(SecurePlayerPrefs.GetString("kEl", hashKey))) {
				if (gonder) {
					GC.BasarimGonder(androidBasarimlar["fb"], 100f);
				} else {
					BasarimAc(0);
				}
			}
			// When sending, the raw stored percentage is reported. Locally an icon lights only
			// above 99, so 99.5 lights it and 99 does not.
			double deger_p1 = UnityScript.Lang.UnityBuiltins.parseFloat(SecurePlayerPrefs.GetString("p_1", hashKey));
			if (gonder) {
				GC.BasarimGonder(androidBasarimlar["nl"], deger_p1);
			} else {
				if (deger_p1 > 99f) {
					BasarimAc(4);
				}
			}
			double deger_p2 = UnityScript.Lang.UnityBuiltins.parseFloat(SecurePlayerPrefs.GetString("p_2", hashKey));
			if (gonder) {
				GC.BasarimGonder(androidBasarimlar["np"], deger_p2);
			} else {
				if (deger_p2 > 99f) {
					BasarimAc(5);
				}
			}
			double deger_p3 = UnityScript.Lang.UnityBuiltins.parseFloat(SecurePlayerPrefs.GetString("p_3", hashKey));
			if (gonder) {
				GC.BasarimGonder(androidBasarimlar["fib"], deger_p3);
			} else {
				if (deger_p3 > 99f) {
					BasarimAc(6);
				}
			}
			double deger_p4 = UnityScript.Lang.UnityBuiltins.parseFloat(SecurePlayerPrefs.GetString("p_4", hashKey));
			if (gonder) {
				GC.BasarimGonder(androidBasarimlar["am"], deger_p4);
			} else {
				if (deger_p4 > 99f) {
					BasarimAc(7);
				}
			}
			double deger_p5 = UnityScript.Lang.UnityBuiltins.parseFloat(SecurePlayerPrefs.GetString("p_5", hashKey));
			if (gonder) {
				GC.BasarimGonder(androidBasarimlar["lf"], deger_p5);
			} else {
				if (deger_p5 > 99f) {
					BasarimAc(8);
				}
			}
			double deger_pel = UnityScript.Lang.UnityBuiltins.parseFloat(SecurePlayerPrefs.GetString("p_el", hashKey));
			if (gonder) {
				GC.BasarimGonder(androidBasarimlar["gs"], deger_pel);
			} else {
				if (deger_pel > 99f) {
					BasarimAc(9);
				}
			}
			// emptbuck is checked with HasKey before it is read.
			if (SecurePlayerPrefs.HasKey("emptbuck")) {
				if (0 < UnityScript.Lang.UnityBuiltins.parseInt(SecurePlayerPrefs.GetString("emptbuck", hashKey))) {
					if (gonder) {
						GC.BasarimGonder(androidBasarimlar["eb"], 100f);
					} else {
						BasarimAc(1);
					}
				}
			}
		}
	}
	/// <summary>
	/// Handles live progress. For "Combo", only yc 10 and 11 are reported, and yc replaces the
	/// stored best combo when it is higher (stored 7 with yc 9 saves 9). For "Parmak", yc 0–4 and
	/// 100 map to nl…lf and gs, and the icon lights at 100 or more.
	/// </summary>
	public virtual void AnlikKontrol (int yc, string tip, double ilerleme) {
		if (tip == "Combo") {
			switch (yc) {
			case 10:
				GC.BasarimGonder(androidBasarimlar["cm"], ilerleme);
				break;
			case 11:
				GC.BasarimGonder(androidBasarimlar["cg"], ilerleme);
				break;
			}
			if (yc > UnityScript.Lang.UnityBuiltins.parseInt(SecurePlayerPrefs.GetString("mCom", hashKey))) {
				SecurePlayerPrefs.SetString("mCom", yc.ToString(), hashKey);
				PlayerPrefs.Save();
			}
		}
		if (tip == "Parmak") {
			switch (yc) {
			case 0:
				GC.BasarimGonder(androidBasarimlar["nl"], ilerleme);
				if (ilerleme >= 100f) {
					BasarimAc(4);
				}
				break;
			case 1:
				GC.BasarimGonder(androidBasarimlar["np"], ilerleme);
				if (ilerleme >= 100f) {
					BasarimAc(5);
				}
				break;
			case 2:
				GC.BasarimGonder(androidBasarimlar["fib"], ilerleme);
				if (ilerleme >= 100f) {
					BasarimAc(6);
				}
				break;
			case 3:
				GC.BasarimGonder(androidBasarimlar["am"], ilerleme);
				if (ilerleme >= 100f) {
					BasarimAc(7);
				}
				break;
			case 4:
				GC.BasarimGonder(androidBasarimlar["lf"], ilerleme);
				if (ilerleme >= 100f) {
					BasarimAc(8);
				}
				break;
			case 100:
				GC.BasarimGonder(androidBasarimlar["gs"], ilerleme);
				if (ilerleme >= 100f) {
					BasarimAc(9);
				}
				break;
			}
		}
	}
	/// <summary>
	/// s must be a key of androidBasarimlar, or the dictionary lookup throws. Only "fb" and "eb"
	/// also light an icon.
	/// </summary>
	public virtual void OzelGonder (string s, double d) {
		GC.BasarimGonder(androidBasarimlar[s], d);
		if (s == "fb") {
			BasarimAc(0);
		}
		if (s == "eb") {
			BasarimAc(1);
		}
	}
	/// <summary>
	/// Sets the icon's colour to opaque white; s indexes Yereller and must be in range.
	/// </summary>
	public virtual void BasarimAc (int s) {
		Yereller[s].color = new Color(1, 1, 1, 1);
	}
}
[System.Serializable]
public class cizgiKontrol : MonoBehaviour {
	public float sure;
	public float SilinmeSure = 20f;
	public Animator anim;
	public SpriteRenderer iz;
	public virtual void FixedUpdate () {
		sure += Time.fixedDeltaTime;
		if (sure >= SilinmeSure) {
			gameObject.SetActive(false);
		} else {
			var renk = renderer.material.color;
			renk.a = 1 - (sure / SilinmeSure);
			renderer.material.color = renk;
		}
	}
	public virtual void OnEnable () {
		if (iz != null) iz.enabled = true;
		if (anim != null) anim.SetTrigger("Oynat");
		// Resetting sure lets a deactivated object be enabled again and fade from full opacity.
		sure = 0;
	}
}
[System.Serializable]
public class comboKontrol : MonoBehaviour {
	public int combo = 1;
	public UnityEngine.UI.Text Yaz;
	public GameObject x;
	public Animator anim;
	public int onceki = 1;
	public virtual void Start () {
		combo = 1;
		onceki = 1;
	}
	public virtual void Guncelle () {
		if (onceki != combo) {
			if (combo == 1) {
				x.SetActive(true);
				Yaz.text = string.Empty;
			} else {
				anim.SetTrigger("Boing");
				x.SetActive(false);
				Yaz.text = "X" + combo;
			}
			onceki = combo;
		}
	}
}
