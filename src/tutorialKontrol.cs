/*
 * Shows guide hints in five groups of objects. The guide is on at first launch and afterwards
 * follows the stored "Guide" value. While it is on, Gsure counts time. IslemYap shows one
 * neighbouring element of a group, fading it as Gsure nears Tsure, and stops acting after Tsure.
 * Sifirla shows a whole group. Kapat hides every group and turns the guide off.
 */
using UnityEngine;
 
 [System.Serializable]
 public class tutorialKontrol : MonoBehaviour {

	/// <summary>
	/// The groups AcikEl, ShelfElements, BarisEl, VulcanEl and PandikEl are chosen by el values 1
	/// to 5, in that order.
	/// </summary>
	public GameObject[] AcikEl;
	public GameObject[] ShelfElements;
	public GameObject[] BarisEl;
	public GameObject[] VulcanEl;
	public GameObject[] PandikEl;
	/// <summary>
	/// Gsure is the time the guide has been on; Tsure is the limit after which IslemYap stops.
	/// </summary>
	public float Gsure;
	public float Tsure;
	/// <summary>
	/// One loop counter shared by every method.
	/// </summary>
	public int Index;
	public bool acik;
	
	
	public virtual void  Start (){
		// With no stored key, 1 is written and saved and the guide is on; otherwise the guide is
		// on only when the stored value is 1.
		if (!PlayerPrefs.HasKey("Guide")) {
			PlayerPrefs.SetInt("Guide", 1);
			PlayerPrefs.Save();
			acik = true;
		} else acik = (PlayerPrefs.GetInt("Guide") == 1);
	
		if (!acik) Kapat();
	}
	
	
	public virtual void  FixedUpdate (){
		// Inside FixedUpdate, Time.deltaTime returns the fixed step, so Gsure grows by one step
		// per physics tick.
		if (acik) Gsure+=Time.deltaTime;
	}
	
	
	
	public virtual void  IslemYap ( int el ,   int sira ,   bool ileri  ){
		// Any el outside 1 to 5, or any call once Gsure reaches Tsure, does nothing.
		if (Gsure < Tsure && acik){
			switch (el){
				case 1:
					
					// Hides the whole group so that only the chosen neighbour shows.
					for(Index=0;Index<AcikEl.Length;Index++) AcikEl[Index].SetActive(false);
					
					// ileri shows element sira+1 and otherwise sira-1, so sira must keep that
					// index inside the array.
					if (ileri) {
						AcikEl[sira+1].SetActive(true);
						var renk = AcikEl[sira+1].renderer.material.color;
						// Alpha falls from 1 to 0 over Tsure; for example, Gsure 3 and Tsure 10
						// give 0.7.
						renk.a = 1-(Gsure/Tsure);
						AcikEl[sira+1].renderer.material.color = renk;
					} else {
						AcikEl[sira-1].SetActive(true);
						var renk = AcikEl[sira-1].renderer.material.color;
						renk.a = 1-(Gsure/Tsure);
						AcikEl[sira-1].renderer.material.color = renk;
					}
					break;
				case 2:
					
					for(Index=0;Index<ShelfElements.Length;Index++) ShelfElements[Index].SetActive(false);
					
					if (ileri) {
						ShelfElements[sira+1].SetActive(true);
						var renk = ShelfElements[sira+1].renderer.material.color;
						renk.a = 1-(Gsure/Tsure);
						ShelfElements[sira+1].renderer.material.color = renk;
					} else {
						ShelfElements[sira-1].SetActive(true);
						var renk = ShelfElements[sira-1].renderer.material.color;
						renk.a = 1-(Gsure/Tsure);
						ShelfElements[sira-1].renderer.material.color = renk;
					}
					break;
				case 3:
					
					for(Index=0;Index<BarisEl.Length;Index++) BarisEl[Index].SetActive(false);
					
					if (ileri) {
						BarisEl[sira+1].SetActive(true);
						var renk = BarisEl[sira+1].renderer.material.color;
						renk.a = 1-(Gsure/Tsure);
						BarisEl[sira+1].renderer.material.color = renk;
					} else {
						BarisEl[sira-1].SetActive(true);
						var renk = BarisEl[sira-1].renderer.material.color;
						renk.a = 1-(Gsure/Tsure);
						BarisEl[sira-1].renderer.material.color = renk;
					}
					break;
				case 4:
					
					for(Index=0;Index<VulcanEl.Length;Index++) VulcanEl[Index].SetActive(false);
					
					if (ileri) {
						VulcanEl[sira+1].SetActive(true);
						var renk = VulcanEl[sira+1].renderer.material.color;
						renk.a = 1-(Gsure/Tsure);
						VulcanEl[sira+1].renderer.material.color = renk;
					} else {
						VulcanEl[sira-1].SetActive(true);
						var renk = VulcanEl[sira-1].renderer.material.color;
						renk.a = 1-(Gsure/Tsure);
						VulcanEl[sira-1].renderer.material.color = renk;
					}
					break;
				case 5:
					
					for(Index=0;Index<PandikEl.Length;Index++) PandikEl[Index].SetActive(false);
					
					if (ileri) {
						PandikEl[sira+1].SetActive(true);
						var renk = PandikEl[sira+1].renderer.material.color;
						renk.a = 1-(Gsure/Tsure);
						PandikEl[sira+1].renderer.material.color = renk;
					} else {
						PandikEl[sira-1].SetActive(true);
						var renk = PandikEl[sira-1].renderer.material.color;
						renk.a = 1-(Gsure/Tsure);
						PandikEl[sira-1].renderer.material.color = renk;
					}
					break;
			}
		}
	}
	
	
	public virtual void  Sifirla ( int el  ){
		// This check does not use Tsure; for example, Gsure 12 and Tsure 10 give an alpha of -0.2.
		if (acik){
			switch (el){
				case 1:
					for(Index=0;Index<AcikEl.Length;Index++) {
						AcikEl[Index].SetActive(true);
						var renk = AcikEl[Index].renderer.material.color;
						renk.a = 1-(Gsure/Tsure);
						AcikEl[Index].renderer.material.color = renk;
					}
					break;
				case 2:
					for(Index=0;Index<ShelfElements.Length;Index++) {
						ShelfElements[Index].SetActive(true);
						var renk = ShelfElements[Index].renderer.material.color;
						renk.a = 1-(Gsure/Tsure);
						ShelfElements[Index].renderer.material.color = renk;
					}
					break;
				case 3:
					for(Index=0;Index<BarisEl.Length;Index++) {
						BarisEl[Index].SetActive(true);
						var renk = BarisEl[Index].renderer.material.color;
						renk.a = 1-(Gsure/Tsure);
						BarisEl[Index].renderer.material.color = renk;
					}
					break;
				case 4:
					for(Index=0;Index<VulcanEl.Length;Index++) {
						VulcanEl[Index].SetActive(true);
						var renk = VulcanEl[Index].renderer.material.color;
						renk.a = 1-(Gsure/Tsure);
						VulcanEl[Index].renderer.material.color = renk;
					}
					break;
				case 5:
					for(Index=0;Index<PandikEl.Length;Index++) {
						PandikEl[Index].SetActive(true);
						var renk = PandikEl[Index].renderer.material.color;
						renk.a = 1-(Gsure/Tsure);
						PandikEl[Index].renderer.material.color = renk;
					}
					break;
			}
		}
	}
	
	
	public virtual void  Kapat (){
		// Only acik and the objects change; the stored "Guide" value is left as it is.
		acik = false;
		for(Index=0;Index<AcikEl.Length;Index++) AcikEl[Index].SetActive(false);
		for(Index=0;Index<ShelfElements.Length;Index++) ShelfElements[Index].SetActive(false);
		for(Index=0;Index<BarisEl.Length;Index++) BarisEl[Index].SetActive(false);
		for(Index=0;Index<VulcanEl.Length;Index++) VulcanEl[Index].SetActive(false);
		for(Index=0;Index<PandikEl.Length;Index++) PandikEl[Index].SetActive(false);
	}
 }
