/*
 * When clicked, brings this object forward. It sets the sortingOrder of each renderer in diger to
 * 0 and raises its own to 4 unless zemin. It also hides the texts, shows the children and plays
 * its audio if it has one.
 */
using UnityEngine;
 
 [System.Serializable]
 public class ucaKontrol : MonoBehaviour {

	public Renderer[] diger;
	public bool zemin;
	public GameObject[] textler;
	public GameObject[] cocuklar;
	public int Index;
    public virtual void  Start (){
		if (!zemin) renderer.sortingOrder = 0;
	}
	
	public virtual void  OnMouseDown (){
		OneGetir();
	}
	
	public virtual void  OneGetir (){
		if (audio != null) audio.Play();
		for(Index=0;Index<diger.Length;Index++) diger[Index].renderer.sortingOrder = 0;
		for(Index=0;Index<textler.Length;Index++) textler[Index].SetActive(false);
		for(Index=0;Index<cocuklar.Length;Index++) cocuklar[Index].SetActive(true);
		if (!zemin) renderer.sortingOrder = 4;
	}
 }
