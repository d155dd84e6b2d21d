/*
 * Fills a score screen with three tabs. Update_ copies the score, time and finger count from oyun
 * into the TextMesh fields. Each tab method clears all tabs, then shows its own tab and swaps its
 * button for the pressed version.
 */
using UnityEngine;
 
 [System.Serializable]
 public class wowKontrol : MonoBehaviour {

	public oyunKontrol oyun;
	public dilKontrol dilScript;
	public TextMesh Skor;
	public TextMesh Sure;
	public TextMesh Parmak;
	public GameObject[] Arayuzler;
	public fbKontrol FacebookController;
	public float LastFacebookTime;
	
	public GameObject[] tuslar;
	public GameObject[] basili;
	
	
	public virtual void Start () {
		Update_();
	}
	
	
	public virtual void Update_ () {
		// "n0" formats with group separators and no decimals, so 12345 shows as "12,345" in a
		// culture that uses commas.
		Skor.text = oyun.yPuan.ToString("n0");
		Sure.text = oyun.S2DS(oyun.ySure);
		Parmak.text = dilScript.skoryazi[4]+"  <color=black><size=50>"+oyun.kEl.ToString("n0")+"</size></color> "+dilScript.skoryazi[6];
	}
	
	
	public virtual void SkorAc () {
		ArayuzTemizle();
		Arayuzler[0].SetActive(true);
		tuslar[0].SetActive(false);
		basili[0].SetActive(true);
	}
	
		
	public virtual void ShowFacebookTab () {
		ArayuzTemizle();
		// The list is requested only when more than 300 real seconds have passed since
		// LastFacebookTime, which this class never writes.
		if (Time.realtimeSinceStartup-LastFacebookTime > 300) FacebookController.SkorListesi();
		Arayuzler[1].SetActive(true);
		tuslar[1].SetActive(false);
		basili[1].SetActive(true);
	}
		
		
	public virtual void BasarimAc () {
		ArayuzTemizle();
		Arayuzler[2].SetActive(true);
		tuslar[2].SetActive(false);
		basili[2].SetActive(true);
	}
	
	
	public virtual void ArayuzTemizle () {
		// Arayuzler, tuslar and basili are indexed together, so tuslar and basili need at least as
		// many entries as Arayuzler.
		for (var i=0; i<Arayuzler.Length; i++){
			Arayuzler[i].SetActive(false);
			tuslar[i].SetActive(true);
			basili[i].SetActive(false);
		}
	}
}
