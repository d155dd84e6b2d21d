/*
 * Runs a TV with channels and remote buttons. KanalAc locks out further changes and shows static.
 * It starts Tamamla, which after about 0.6 seconds of waits shows the channel and its speech text
 * and then unlocks. It also restarts OtoKanalGec, which moves to the next channel on its own.
 */
using UnityEngine;
 using System.Collections;
 
 [System.Serializable]
 public class tvKontrol : MonoBehaviour {

	public GameObject[] Kanal;
	public GameObject Cizirti;
	public GameObject[] KumandaTus;
	public GameObject[] KumandaTus_;
	public GameObject[] Isiklar;
	public int Index;
	/// <summary>
	/// Blocks KanalAc until Tamamla finishes.
	/// </summary>
	public bool Degisiyor;
	public dilKontrol DilScript;
	
	public UnityEngine.UI.Text yazialan;
	public Animator balonAnim;
	public GameObject balon;
	public int SuAndaAcik;
	public bool Basildi;
	
	public virtual void  KanalAc ( int k  ){
		if (!Degisiyor){
			Degisiyor = true;
			audio.Play();
			
			TumunuKapat();
			TusReset();
			
			KumandaTus[k].SetActive(false);
			KumandaTus_[k].SetActive(true);
			
			Isiklar[2].SetActive(true);
			Isiklar[3].SetActive(true);
			
			Cizirti.SetActive(true);
			
			SuAndaAcik = k;
			
			// Stopping by name works only on coroutines started by name; the stop and start
			// together restart the auto-advance timer.
			StopCoroutine("OtoKanalGec");
			StartCoroutine("OtoKanalGec");
			
			StartCoroutine(Tamamla(k));
		}
		
		
	}
	
	
	public virtual IEnumerator  Tamamla ( int k  ){
		yield return new WaitForSeconds(0.1f);
		
		IsikReset();
		
		yield return new WaitForSeconds(0.2f);
		
		Kanal[k].SetActive(true);
		
		yield return new WaitForSeconds(0.1f);
		
		Cizirti.SetActive(false);
		
		ShowText(k);
		
		yield return new WaitForSeconds(0.2f);
		Degisiyor = false;
	}
	
	
	
	public virtual void  TumunuKapat (){
		for(Index=0;Index<Kanal.Length;Index++) Kanal[Index].SetActive(false);
		StopCoroutine("OtoKanalGec");
		TusReset();
		balon.SetActive(false);
	}
	
	
	public virtual void  IsikReset (){
		Isiklar[0].SetActive(true);
		Isiklar[1].SetActive(true);
		Isiklar[2].SetActive(false);
		Isiklar[3].SetActive(false);
	}
	
	
	public virtual void  TusReset (){
		for(Index=0; Index<KumandaTus.Length; Index++) {
			KumandaTus[Index].SetActive(true);
			KumandaTus_[Index].SetActive(false);
		}
	}
	
	
	public virtual void  ShowText ( int k  ){
		balon.SetActive(true);
		balonAnim.SetTrigger("Goster");
		yazialan.text = DilScript.egitim[k];
	}
	
	
	public virtual IEnumerator  OtoKanalGec (){
		// Waits 6.67 seconds, or 9.33 seconds once Basildi is set.
		float sure = !Basildi?6.67f: 9.33f;
		yield return new WaitForSeconds(sure);
		// Wraps after channel 3: -1+1 gives channel 0, so channels 0 to 3 repeat in a cycle.
		if (SuAndaAcik == 3) SuAndaAcik = -1;
		KanalAc(SuAndaAcik+1);
	}
 }
