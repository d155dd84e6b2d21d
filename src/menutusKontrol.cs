/*
 * Drives a menu button that, on release, sends the camera to the screen picked by nereye and may
 * slide a paired button toward its camYer. A press raises the button, shows it pressed and sets
 * Gidebilir; leaving undoes this and clears the flag, so release only acts while the flag still
 * holds. FixedUpdate eases the button toward camYer when Cik is set, or back to initYer otherwise,
 * until hareketEt is cleared. Awake records the collider size and depth that the press handlers
 * later restore.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class menutusKontrol : MonoBehaviour
{
	public oyunKontrol oyunScript;
	public Yerler nereye;
	public Sprite effect, initEffect;
	public SpriteRenderer spr;
	public Vector2 initYer;
	public Vector2 camYer;
	public bool hareketEt, Cik;
	public menutusKontrol menutusScript;

	public wowKontrol wowS;
	public bool Gidebilir;
	public Vector2 press;
	public AudioSource ses;
	public string SabitYer;
	public tvKontrol TV;
	public BoxCollider2D bc2d;
	public float initZ;
	public Vector2 initSize;
	public Transform golge;
	public Transform ikon;
	
	public void Awake()
	{
		if ((SabitYer=="L") || (SabitYer=="R")) {
			// For side-fixed buttons camYer.x comes from the screen aspect: 10.24 times
			// width/height, less 1.2. For example, 1024x768 gives 13.653 - 1.2 = 12.453, which is
			// stored as 12.45, and L makes it -12.45.
			var x=new Vector3((Screen.width/(Screen.height/10.24f)) - 1.2f, 0, 0);
			if (SabitYer=="L") x*=-1;
			// Truncated to two decimals so that the arrival check in FixedUpdate, which rounds to
			// two decimals, can match it exactly.
			camYer.x=(int)(x.x*100)/100.0f;
		}
		bc2d=(BoxCollider2D)gameObject.GetComponent(typeof(BoxCollider2D));
		initSize=bc2d.size;
		initZ=transform.localPosition.z;
		// spr and initEffect are set only when effect is assigned, and each sprite swap below
		// checks effect first.
		if (effect!=null) {
			spr=(SpriteRenderer)gameObject.GetComponent(typeof(SpriteRenderer));
			initEffect=spr.sprite;
		}
	}

	void SetLocalX(float value)
	{
		Vector3 pos=transform.localPosition;
		pos.x=value;
		transform.localPosition=pos;
	}

	void SetLocalY(float value)
	{
		Vector3 pos=transform.localPosition;
		pos.y=value;
		transform.localPosition=pos;
	}

	void SetLocalZ(float value)
	{
		Vector3 pos=transform.localPosition;
		pos.z=value;
		transform.localPosition=pos;
	}

	public void FixedUpdate()
	{
		if (hareketEt) {
			if (Cik) {
				// Each step covers 15*deltaTime of the remaining distance, so the motion eases out
				// and only gets close to the target. The clamps and the rounded comparison below
				// are what end the move.
				SetLocalX(Mathf.Lerp(transform.localPosition.x, camYer.x, Time.deltaTime * 15));
				SetLocalY(Mathf.Lerp(transform.localPosition.y, camYer.y, Time.deltaTime * 15));
				// Pins x into the segment between initYer.x and camYer.x, whichever end is larger.
				if (camYer.x<=initYer.x) {
					SetLocalX(Mathf.Clamp(transform.localPosition.x, camYer.x, initYer.x));
				}else {
					SetLocalX(Mathf.Clamp(transform.localPosition.x, initYer.x, camYer.x));
				}
				SetLocalY(Mathf.Clamp(transform.localPosition.y, Mathf.Min(initYer.y, camYer.y), Mathf.Max(initYer.y, camYer.y)));
				
				// Comparing only two decimals stops the move once the lerp is within 0.005, so
				// hareketEt does not stay true forever.
				if (Mathf.Round(transform.localPosition.x*100)/100.0f==camYer.x) if (Mathf.Round(transform.localPosition.y*100)/100.0f==camYer.y) hareketEt=false;
			}else {
				SetLocalX(Mathf.Lerp(transform.localPosition.x, initYer.x, Time.deltaTime * 15));
				SetLocalY(Mathf.Lerp(transform.localPosition.y, initYer.y, Time.deltaTime * 15));
				if (camYer.x<=initYer.x) {
					SetLocalX(Mathf.Clamp(transform.localPosition.x, camYer.x, initYer.x));
				}else {
					SetLocalX(Mathf.Clamp(transform.localPosition.x, initYer.x, camYer.x));
				}
				SetLocalY(Mathf.Clamp(transform.localPosition.y, Mathf.Min(initYer.y, camYer.y), Mathf.Max(initYer.y, camYer.y)));
				
				if (Mathf.Round(transform.localPosition.x*100)/100.0f==initYer.x) if (Mathf.Round(transform.localPosition.y*100)/100.0f==initYer.y) hareketEt=false;
			}
		}
		
	}

	public void OnMouseDown()
	{
		if (audio!=null) audio.Play();
		// With an effect sprite, the press shows as a sprite swap with shadow and icon lowered.
		// Without one, the whole button shifts by press, which OnMouseExit and OnMouseUp_ subtract
		// again.
		if (effect!=null) {
			spr.sprite=effect;
			golge.localPosition=new Vector3(0.075f, -0.31f);
			ikon.localPosition=new Vector3(0, 0.05f);
		}else {
			SetLocalX(transform.localPosition.x+press.x);
			SetLocalY(transform.localPosition.y+press.y);
		}
		// The button moves one unit nearer and its collider grows 1.5 times per axis (2x1 becomes
		// 3x1.5) until exit or release restores initZ and initSize.
		SetLocalZ(transform.localPosition.z-1);
		bc2d.size=new Vector2(bc2d.size.x*1.5f, bc2d.size.y*1.5f);
		Gidebilir=true;
	}
	
	public void OnMouseExit()
	{
		if (Gidebilir) {
			if (effect!=null) {

				spr.sprite=initEffect;
				golge.localPosition=new Vector3(0.1f, -0.41f);
				ikon.localPosition=new Vector3(0, 0.1f);
			}else {
				SetLocalX(transform.localPosition.x-press.x);
				SetLocalY(transform.localPosition.y-press.y);
			}
			SetLocalZ(initZ);
			bc2d.size=initSize;
		}Gidebilir=false;
	}

	public void OnMouseUp()
	{
		// Release runs as a coroutine because the paired-button branch waits before acting.
		StartCoroutine_Auto(OnMouseUp_());
	}
	
	public System.Collections.IEnumerator OnMouseUp_()
	{
		if (Gidebilir) {
			SetLocalZ(initZ);
			bc2d.size=initSize;
			// The enum value of nereye is the camera target index. The switch then logs the screen
			// and opens or closes panels for that target.
			oyunScript.KameraGit((int)nereye);
			switch (nereye) {
			case Yerler.Home:
				oyunScript.googleAnalytics.LogScreen("Ana Menü");
				// From the L button, Home opens the score sheet. From the R button, the TV is
				// closed at once and again two seconds later through TVKapat.
				if (SabitYer=="L") {
					wowS.SkorAc();
				}else if (SabitYer=="R") {
					TV.TumunuKapat();
					StartCoroutine_Auto(TVKapat());
				}
				break;
			case Yerler.How:
				oyunScript.googleAnalytics.LogScreen("Nasıl?");
				StartCoroutine_Auto(TVSifirKanal());
				break;
			case Yerler.Who:
				oyunScript.googleAnalytics.LogScreen("Kim?");
				break;
			case Yerler.Wow:
				wowS.SkorAc();
				oyunScript.googleAnalytics.LogScreen("Skorlar");
				break;
			}
			ses.Play();
			if (menutusScript!=null) {
				// The paired menu button starts moving only after the camera has had half a second
				// to travel. The press is undone after the wait, so a pointer leaving meanwhile
				// must not undo it too.
				Gidebilir=false;
				yield return new WaitForSeconds(0.5f);
				menutusScript.hareketEt=true;
				menutusScript.Cik=true;
				if (effect!=null) {
					spr.sprite=initEffect;
					golge.localPosition=new Vector3(0.1f, -0.41f);
					ikon.localPosition=new Vector3(0, 0.1f);
				}else {
					SetLocalX(transform.localPosition.x-press.x);
					SetLocalY(transform.localPosition.y-press.y);
				}
			}else {
				// Without a paired button, this button itself eases back to initYer in
				// FixedUpdate.
				hareketEt=true;
				Cik=false;
			}
			
		}Gidebilir=false;
	}

	public System.Collections.IEnumerator TVSifirKanal()
	{
		yield return new WaitForSeconds(1.33f);
		TV.KanalAc(0);
	}
	
	public System.Collections.IEnumerator TVKapat()
	{
		yield return new WaitForSeconds(2);
		TV.TumunuKapat();
	}
}
