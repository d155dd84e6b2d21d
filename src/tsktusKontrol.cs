/*
 * Runs a pressable object that switches between two paper tasks, KagitGetir and KagitGotur, and
 * opens panels for the other Gorev values. OnMouseDown sets islemVar and applies a press effect.
 * Either a vertical swipe in Update or the release in OnMouseUp then calls TaskController. Duzelt
 * undoes the effect and clears the swipe total.
 */
using UnityEngine;
 
 [System.Serializable]
 public class tsktusKontrol : MonoBehaviour {

	public Gorevler Gorev;
	/// <summary>
	/// True from press until Duzelt; it gates both the swipe check and the release action, so one
	/// press fires at most one task.
	/// </summary>
	public bool islemVar;
	public tskKontrol TaskController;
	/// <summary>
	/// Scale before the press effect, put back by Duzelt.
	/// </summary>
	public Vector3 SavedScale;
	public EffectKind Effect;
	
	/// <summary>
	/// Touch movement in pixels summed since the last Duzelt.
	/// </summary>
	public Vector2 tDegisim;
	
	
	
	
	public virtual void  Update (){
		if (Input.touchCount>0){
			if (Input.GetTouch(0).phase == TouchPhase.Moved && Gorev == Gorevler.KagitGetir){
				if (islemVar){
					tDegisim+= Input.GetTouch(0).deltaPosition;
					
					// Example: deltas of -4, -4 and -3 sum to -11, below -10, so a downward drag
					// fires KagitGetir.
					if (tDegisim.y < -10){
						// Duzelt clears islemVar first, so the later OnMouseUp of this same touch
						// does nothing.
						Duzelt();
						TaskController.KagitGetir();
						Gorev = Gorevler.KagitGotur;
					}
				}
			}
		}
		
		if (Input.touchCount>0){
			if (Input.GetTouch(0).phase == TouchPhase.Moved && Gorev == Gorevler.KagitGotur){
				if (islemVar){
					tDegisim+= Input.GetTouch(0).deltaPosition;
					
					if (tDegisim.y > 10){
						Duzelt();
						TaskController.KagitGotur();
						Gorev = Gorevler.KagitGetir;
					}
				}
			}
		}
	}
	
	
	
	public virtual void  OnMouseDown (){
		islemVar = true;
		
		
		switch (Effect){
			case EffectKind.Scale:
				SavedScale = transform.localScale;
				// KagitGetir grows 5%; the other states shrink 3% and drop 0.15 units.
				if (Gorev == Gorevler.KagitGetir) transform.localScale = transform.localScale*1.05f;
				else {
					transform.localScale = transform.localScale*0.97f;
					Vector3 pos = transform.position;
					pos.y-=0.15f;
					transform.position = pos;
				}
				break;
			case EffectKind.Renk:
				renderer.material.color = new Color(0.5f,0.5f,0.5f);
				break;
		}
				
	}
	
	
	
	public virtual void  OnMouseExit (){
		// Leaving the object restores its look and cancels the release action.
		if (islemVar) Duzelt();
	}
	
	public virtual void  OnMouseUp (){
		if (islemVar) {
			Duzelt();
				
			// Only the two paper tasks flip Gorev; the others open a panel and keep Gorev as it
			// is.
			switch (Gorev){
				case Gorevler.KagitGetir:
					TaskController.KagitGetir();
					Gorev = Gorevler.KagitGotur;
					break;
				case Gorevler.KagitGotur:
					TaskController.KagitGotur();
					Gorev = Gorevler.KagitGetir;
					break;
				case Gorevler.Ekip:
					TaskController.EkipAc();
					break;
				case Gorevler.Cyrolor:
					TaskController.CyrolorAc();
					break;
				case Gorevler.Fennetec:
					TaskController.FennetecAc();
					break;
				case Gorevler.Galnedor:
					TaskController.GalnedorAc();
					break;
			}
		
		}
	}
	
	
	
	public virtual void  Duzelt (){
		islemVar = false;
		
		switch (Effect){
			case EffectKind.Scale:
				
				transform.localScale = SavedScale;
				Vector3 pos = transform.position;
				// Only the KagitGotur press lowered the object, and Gorev flips after Duzelt.
				if (Gorev != Gorevler.KagitGetir) pos.y+=0.15f;
				transform.position = pos;
				break;
			case EffectKind.Renk:
				renderer.material.color = new Color(1,1,1);
				break;
		}
		
		tDegisim = new Vector2(0,0);
	}
}
