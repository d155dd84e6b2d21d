/*
 * Shows the end-of-round menu. When enabled, it reveals its buttons, hides the pause and live
 * score objects, and fills the final score and time from oyunKontrol. It also starts moving the
 * meter toward a fixed corner pose. When disabled, it reverses those objects and snaps the meter
 * back to the pose recorded on enable.
 */
using UnityEngine;

[System.Serializable]
public class dmenuKontrol : MonoBehaviour 
{
	public GameObject amenutus;
	public oyunKontrol GameController;
	
	public Transform Tmetre;
	public TextMesh puan;
	public TextMesh sure;
	public bool tmetreoynat;
	public float carpan = 10;
	public Vector3 dTmetre;
	public Vector3 dTmetre_;
	
	public GameObject tekrar_text;
	public GameObject Duraklat;
	public GameObject t_Skor;
	public GameObject tekrarTus;
	
	public GameObject bMenu;
	public GameObject sIsaret;
	
	public void Start()
	{
		dTmetre = Tmetre.position;
		dTmetre_ = Tmetre.localScale;
	}
	
	public void FixedUpdate()
	{
		
		if(tmetreoynat){
			// With carpan 10 and a 0.02 s fixed step, the factor is 0.2, so each step covers a
			// fifth of the remaining distance: the meter eases in without landing exactly on the
			// target.
			Tmetre.position = Vector3.Lerp(Tmetre.position, new Vector3(-4.2f,6.6f,1), Time.deltaTime*carpan);
			Tmetre.localScale = Vector3.Lerp(Tmetre.localScale, new Vector3(0.3f,0.3f,1), Time.deltaTime*carpan);
		}
		
	}
	
	public void OnEnable()
	{
		
		dTmetre = Tmetre.position;
		dTmetre_ = Tmetre.localScale;
		amenutus.SetActive(true);
		tekrar_text.SetActive(true);
		Duraklat.SetActive(false);
		t_Skor.SetActive(false);
		tekrarTus.SetActive(true);
		
		
		//Ballsmeter
		tmetreoynat = true;
		puan.text = GameController.sSkor.ToString("n0");
		sure.text = GameController.S2DS((int)GameController.sSure);
		
		if(bMenu.activeSelf) sIsaret.SetActive(false);
		else sIsaret.SetActive(true);
		
		
	}
	
	public void OnDisable()
	{
		
		amenutus.SetActive(false);
		tekrar_text.SetActive(false);
		Duraklat.SetActive(true);
		t_Skor.SetActive(true);
		
		//Ballsmeter
		tmetreoynat = false;
		Tmetre.position = dTmetre;
		Tmetre.localScale = dTmetre_;
		
	}
}
