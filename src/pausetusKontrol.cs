/*
 * A pressable menu button driven by mouse events. A press sets islemVar and applies the pressed
 * look chosen by Efekt: shrink and drop, or a grey tint. Leaving the collider undoes that look. A
 * release while islemVar is still set undoes the look and then runs the islem action against
 * oyunScript.
 */
using UnityEngine;

public class pausetusKontrol : MonoBehaviour
{
    public oyunKontrol oyunScript;
    public bool islemVar = false;
    public GameObject[] Menuler;
    public Vector3 savedScale;
    public islemler islem;
    public EffectKind Efekt;

    void OnMouseDown()
    {
        islemVar = true;
        switch (Efekt)
        {
            case EffectKind.Scale:
                // savedScale has to be captured before shrinking, because Duzelt restores from it.
                // The 0.05 drop here is matched by a 0.05 rise in Duzelt.
                savedScale = this.transform.localScale;
                this.transform.localScale = this.transform.localScale * 0.94f;
                Vector3 pos = this.transform.position;
                pos.y = this.transform.position.y - 0.05f;
                this.transform.position = pos;
                break;
            case EffectKind.Renk:
                this.renderer.material.color = new Color(0.5f, 0.5f, 0.5f);
                break;
        }
    }

    void OnMouseExit()
    {
        // Duzelt clears islemVar, so a release after dragging off the button runs no action.
        if(islemVar)
            Duzelt();
    }

    void OnMouseUp()
    {
        OnMouseUp_();
    }

    public void OnMouseUp_()
    {
        if (islemVar)
        {
			Duzelt();
            switch (islem){
                case islemler.AnaMenu:
				// The "Reset" score save runs only while a game is in progress, and it runs before
				// returning to the menu.
				if(this.oyunScript.OyunOynaniyor)
					this.oyunScript.SkorKaydet(false,"Reset",0,new Vector2(0,0));
	                this.oyunScript.MenuyeDon();
	                this.oyunScript.KG = (int)Yerler.Home;
                break;
                case islemler.Yenile:
				if(this.oyunScript.OyunOynaniyor)
					this.oyunScript.SkorKaydet(false, "Reset", 0, new Vector2(0, 0));
                this.oyunScript.GeriSay(2);
                break;
            }
            // This runs for every islem value, including values with no case, so any completed
            // press sets timeScale back to 1 and hides every object in Menuler.
            Time.timeScale = 1;
            for (int a = 0; a < Menuler.Length; a++)
                Menuler[a].SetActive(false);
        }
    }

    public void Duzelt()
    {
        islemVar = false;
        switch(Efekt){
            case EffectKind.Scale:
                this.transform.localScale = savedScale;
                Vector3 pos = this.transform.position;
                pos.y = this.transform.position.y + 0.05f;
                this.transform.position = pos;
                break;
            case EffectKind.Renk:
                this.renderer.material.color = new Color(1, 1, 1);
                break;
        }
    }
}
