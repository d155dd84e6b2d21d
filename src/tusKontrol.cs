/*
 * Drives a menu button whose action is chosen by the string islem. A press sinks the button, sets
 * its scale to 0.94, changes its local z, enlarges its collider and plays a sound. It also counts
 * presses toward an ad. Leaving or releasing undoes all of this, and only a release runs the
 * action. Start records the collider size and z that both undo paths restore.
 */
using UnityEngine;
 
 [System.Serializable]
 public class tusKontrol : MonoBehaviour {

	public oyunKontrol oyunScript;
	public bool islemVar;
	public string islem;
	
	public GameObject golge;
	
	public bool SingleSound;
	
	public GameObject Menu;
	public anamenuKontrol menuScript;
	
	public fbKontrol FacebookController;
	
	public BoxCollider2D Collider2D;
	public float initZ;
	public Vector2 initSize;
	
	public AC_Script AdController;
	public IAParaKontrol PurchaseController;
	public popUpKontrol PopUpController;
	public int nopetik;
	public bool reklam;
	
	public Component[] AudioSources;
	public AudioSource CurrentAudio;
	public string url;
	
	
	public virtual void  Start (){
		// AudioSources is filled only in multi-sound mode, where OnMouseDown picks from it.
		if (!SingleSound) AudioSources = GetComponents(typeof(AudioSource));
		
		if (islem=="Puanla") url = "https://play.google.com/store/apps/details?id=com.example.app";
		
		Collider2D = (BoxCollider2D)gameObject.GetComponent(typeof(BoxCollider2D));
		initSize = Collider2D.size;
		initZ = transform.localPosition.z;
	}
	
	public virtual void  OnMouseDown (){
		// The "fbcik" button keeps its scale here, on exit and on release.
		if (islem != "fbcik") transform.localScale = new Vector3(0.94f, 0.94f, 0.94f);
		Vector3 pos = transform.position;
		pos.y-=0.05f;
		transform.position = pos;
		if (golge != null) golge.transform.localScale = new Vector3(0.93f, 0.93f, 0.93f);
		islemVar = true;
		
		Vector3 localPos = transform.localPosition;
		localPos.z-=1;
		transform.localPosition = localPos;
		
		// Widens the hit area while held, for example 2×1 to 3×1.5, so small finger drift is less
		// likely to fire OnMouseExit.
		Collider2D.size = new Vector2(Collider2D.size.x*1.5f, Collider2D.size.y*1.5f);
		
		if (SingleSound) {
			if (!audio.isPlaying) audio.Play();
		} else {
			// Random.Range with int arguments excludes the maximum, so any index from 0 to
			// Length-1 can be chosen.
			CurrentAudio = AudioSources[Random.Range(0,AudioSources.Length)] as AudioSource;
			if (!CurrentAudio.isPlaying) CurrentAudio.Play();
		}
		
		if (reklam && !PurchaseController.SatinAlindi && AdController!=null){
			nopetik++;
			// With reklam on and nothing purchased, the ad plays on press 8, 16, 24 and so on.
			if (nopetik % 8 == 0 && nopetik!=0) AdController.Oynat();
		}
			
	}
	
	public virtual void  OnMouseExit (){
		// Exit clears islemVar, so the later OnMouseUp runs no action.
		if (islemVar) {
			if (islem != "fbcik") transform.localScale = new Vector3(1,1,1);
			if (golge != null) golge.transform.localScale = new Vector3(1,1,1);
			Vector3 pos = transform.position;
			pos.y+=0.05f;
			transform.position = pos;
			islemVar = false;
			
			Vector3 localPos = transform.localPosition;
			localPos.z = initZ;
			transform.localPosition = localPos;
			
			Collider2D.size = initSize;
		}
	}
	
	public virtual void  OnMouseUp (){
		if (islemVar) {
			Vector3 localPos = transform.localPosition;
			localPos.z = initZ;
			transform.localPosition = localPos;
			Collider2D.size = initSize;
			Vector3 pos = transform.position;
			pos.y+=0.05f;
			transform.position = pos;
			
			if (islem != "fbcik") transform.localScale = new Vector3(1,1,1);
			if (golge != null) golge.transform.localScale = new Vector3(1,1,1);
			
			switch (islem){
				case "Baslat":
					// The first Baslat with yPuan under 1000 shows the "nasil" popup once and
					// stores that in PlayerPrefs; later presses start the game only while OYUN is
					// inactive.
					if (!oyunScript.Nasillandi && oyunScript.yPuan<1000){
						oyunScript.PUC.AktifEt("nasil");
						oyunScript.Nasillandi = true;
						PlayerPrefs.SetInt("Nasillandi",1);
					} else if (!oyunScript.OYUN.activeSelf){
						StartCoroutine(oyunScript.GozKapatma());
						oyunScript.KG = (int)Yerler.Game;
					}
					break;
				case "Ayarlar":
					Menu.SetActive(true);
					menuScript.ShowSetTab();
					break;
				case "Reklamlar":
					menuScript.ShowAdsTab();
					Menu.SetActive(true);
					break;
				case "Facebook":
					FacebookController.GirisIste();
					break;
				case "FBDavet":
					FacebookController.DavetEt();
					break;
				case "Puanla":
					Application.OpenURL(url);
					break;
				case "fbcik":
					PopUpController.AktifEt(islem);
					break;
			}
			islemVar = false;
		}
	}
 }
