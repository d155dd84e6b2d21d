using UnityEngine;
 
 [System.Serializable]
 public class tutorialKontrol : MonoBehaviour {

	public GameObject[] AcikEl;
	public GameObject[] ShelfElements;
	public GameObject[] BarisEl;
	public GameObject[] VulcanEl;
	public GameObject[] PandikEl;
	public float Gsure;
	public float Tsure;
	public int Index;
	public bool acik;
	
	
	public virtual void  Start (){
		// A missing "Guide" key means first launch. Hints are turned on and that choice is saved.
		if (!PlayerPrefs.HasKey("Guide")) {
			PlayerPrefs.SetInt("Guide", 1);
			PlayerPrefs.Save();
			acik = true;
		} else acik = (PlayerPrefs.GetInt("Guide") == 1);
	
		if (!acik) Kapat();
	}
	
	
	public virtual void  FixedUpdate (){
		// The hint timer only advances while hints are on. Alpha fades from 1 toward 0 as Gsure
		// approaches Tsure.
		if (acik) Gsure+=Time.deltaTime;
	}
	
	
	
	/// <summary>
	/// el picks the hint set, from 1 to 5. sira is the current step. ileri shows hint sira+1,
	/// otherwise sira-1, so that neighbour must exist in the array. Nothing happens once Gsure
	/// reaches Tsure.
	/// </summary>
	public virtual void  IslemYap ( int el ,   int sira ,   bool ileri  ){
		if (Gsure < Tsure && acik){
			switch (el){
				case 1:
					
					// All hints in the set are hidden first so only one stays visible.
					for(Index=0;Index<AcikEl.Length;Index++) AcikEl[Index].SetActive(false);
					
					if (ileri) {
						AcikEl[sira+1].SetActive(true);
						// Fade alpha. For example, Gsure 5 and Tsure 20 give 1 - 0.25 = 0.75.
						var s = (1-(Gsure/Tsure));
						var c = AcikEl[sira+1].renderer.material.color;
						c.a = s;
						AcikEl[sira+1].renderer.material.color = c;
					} else {
						AcikEl[sira-1].SetActive(true);
						var s1 = (1-(Gsure/Tsure));
						var c1 = AcikEl[sira-1].renderer.material.color;
						c1.a = s1;
						AcikEl[sira-1].renderer.material.color = c1;
					}
					break;
				case 2:
					
					for(Index=0;Index<ShelfElements.Length;Index++) ShelfElements[Index].SetActive(false);
					
					if (ileri) {
						ShelfElements[sira+1].SetActive(true);
						var s2 = (1-(Gsure/Tsure));
						var c2 = ShelfElements[sira+1].renderer.material.color;
						c2.a = s2;
						ShelfElements[sira+1].renderer.material.color = c2;
					} else {
						ShelfElements[sira-1].SetActive(true);
						var s21 = (1-(Gsure/Tsure));
						var c21 = ShelfElements[sira-1].renderer.material.color;
						c21.a = s21;
						ShelfElements[sira-1].renderer.material.color = c21;
					}
					break;
				case 3:
					
					for(Index=0;Index<BarisEl.Length;Index++) BarisEl[Index].SetActive(false);
					
					if (ileri) {
						BarisEl[sira+1].SetActive(true);
						var s3 = (1-(Gsure/Tsure));
						var c3 = BarisEl[sira+1].renderer.material.color;
						c3.a = s3;
						BarisEl[sira+1].renderer.material.color = c3;
					} else {
						BarisEl[sira-1].SetActive(true);
						var s31 = (1-(Gsure/Tsure));
						var c31 = BarisEl[sira-1].renderer.material.color;
						c31.a = s31;
						BarisEl[sira-1].renderer.material.color = c31;
					}
					break;
				case 4:
					
					for(Index=0;Index<VulcanEl.Length;Index++) VulcanEl[Index].SetActive(false);
					
					if (ileri) {
						VulcanEl[sira+1].SetActive(true);
						var s4 = (1-(Gsure/Tsure));
						var c4 = VulcanEl[sira+1].renderer.material.color;
						c4.a = s4;
						VulcanEl[sira+1].renderer.material.color = c4;
					} else {
						VulcanEl[sira-1].SetActive(true);
						var s41 = (1-(Gsure/Tsure));
						var c41 = VulcanEl[sira-1].renderer.material.color;
						c41.a = s41;
						VulcanEl[sira-1].renderer.material.color = c41;
					}
					break;
				case 5:
					
					for(Index=0;Index<PandikEl.Length;Index++) PandikEl[Index].SetActive(false);
					
					if (ileri) {
						PandikEl[sira+1].SetActive(true);
						var s5 = (1-(Gsure/Tsure));
						var c5 = PandikEl[sira+1].renderer.material.color;
						c5.a = s5;
						PandikEl[sira+1].renderer.material.color = c5;
					} else {
						PandikEl[sira-1].SetActive(true);
						var s51 = (1-(Gsure/Tsure));
						var c51 = PandikEl[sira-1].renderer.material.color;
						c51.a = s51;
						PandikEl[sira-1].renderer.material.color = c51;
					}
					break;
			}
		}
	}
	
	
	/// <summary>
	/// Shows every hint of set el again at the current fade alpha. This runs even after Tsure has
	/// passed, giving alpha 0 or below.
	/// </summary>
	public virtual void  Sifirla ( int el  ){
		if (acik){
			switch (el){
				case 1:
					for(Index=0;Index<AcikEl.Length;Index++) {
						AcikEl[Index].SetActive(true);
						var s = (1-(Gsure/Tsure));
						var c = AcikEl[Index].renderer.material.color;
						c.a = s;
						AcikEl[Index].renderer.material.color = c;
					}
					break;
				case 2:
					for(Index=0;Index<ShelfElements.Length;Index++) {
						ShelfElements[Index].SetActive(true);
						var s = (1-(Gsure/Tsure));
						var c = ShelfElements[Index].renderer.material.color;
						c.a = s;
						ShelfElements[Index].renderer.material.color = c;
					}
					break;
				case 3:
					for(Index=0;Index<BarisEl.Length;Index++) {
						BarisEl[Index].SetActive(true);
						var s = (1-(Gsure/Tsure));
						var c = BarisEl[Index].renderer.material.color;
						c.a = s;
						BarisEl[Index].renderer.material.color = c;
					}
					break;
				case 4:
					for(Index=0;Index<VulcanEl.Length;Index++) {
						VulcanEl[Index].SetActive(true);
						var s = (1-(Gsure/Tsure));
						var c = VulcanEl[Index].renderer.material.color;
						c.a = s;
						VulcanEl[Index].renderer.material.color = c;
					}
					break;
				case 5:
					for(Index=0;Index<PandikEl.Length;Index++) {
						PandikEl[Index].SetActive(true);
						var s = (1-(Gsure/Tsure));
						var c = PandikEl[Index].renderer.material.color;
						c.a = s;
						PandikEl[Index].renderer.material.color = c;
					}
					break;
			}
		}
	}
	
	
	/// <summary>
	/// Hides all five sets and stops further hint calls. The saved "Guide" value is not changed
	/// here.
	/// </summary>
	public virtual void  Kapat (){
		acik = false;
		for(Index=0;Index<AcikEl.Length;Index++) AcikEl[Index].SetActive(false);
		for(Index=0;Index<ShelfElements.Length;Index++) ShelfElements[Index].SetActive(false);
		for(Index=0;Index<BarisEl.Length;Index++) BarisEl[Index].SetActive(false);
		for(Index=0;Index<VulcanEl.Length;Index++) VulcanEl[Index].SetActive(false);
		for(Index=0;Index<PandikEl.Length;Index++) PandikEl[Index].SetActive(false);
	}
 }
