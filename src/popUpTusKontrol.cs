/*
 * A popup button that reacts to mouse press and release. A press sets islemVar and applies the
 * effect chosen by Efekt; for Scale, it shrinks the button, moves it one unit toward negative z
 * and enlarges its BoxCollider2D. Duzelt undoes this using the saved scale and the z and collider
 * size cached in Awake. A release while islemVar is set runs the islem action, which can close
 * popUp, call FBC, open a link or quit the application.
 */
using UnityEngine;
using System.Collections;

public class popUpTusKontrol : MonoBehaviour
{
    public bool islemVar = false;
    public Vector3 savedScale;
    public EffectKind Efekt;

    public BoxCollider2D boxCollider;
    public float initZ;
    public Vector2 initSize;
    public GameObject popUp;
    public fbKontrol FBC;
    public string islem;

    void Awake()
    {
        // The collider, its size and the local z are cached once, so Duzelt always returns to
        // these starting values and not to values read after a press.
        boxCollider = (BoxCollider2D)this.gameObject.GetComponent(typeof(BoxCollider2D));
        this.initSize = boxCollider.size;
        this.initZ = this.transform.localPosition.z;
    }

    void OnMouseDown()
    {
        islemVar = true;
        switch (Efekt)
        {
            case EffectKind.Scale:
                savedScale = this.transform.localScale;
                this.transform.localScale = this.transform.localScale * 0.94f;
                Vector3 pos = this.transform.localPosition;
                pos.z = this.transform.localPosition.z - 1;
                this.transform.localPosition = pos;
                // The collider grows by 1.5 in each axis until Duzelt resets it; for example, a 2
                // by 1 collider becomes 3 by 1.5.
                this.boxCollider.size = new Vector2(boxCollider.size.x*1.5f, boxCollider.size.y*1.5f);
                break;
            case EffectKind.Renk:
                this.renderer.material.color = new Color(0.5f, 0.5f, 0.5f);
                break;
        }
    }

    void OnMouseExit()
    {
        if (islemVar)
            Duzelt();
    }

    /// <summary>
    /// Declared as a coroutine so the baslat and nasilla cases can wait before closing the popup.
    /// </summary>
    IEnumerator OnMouseUp()
    {
        if (islemVar)
        {
            Duzelt();
            switch (islem)
            {
                case "kapat":
                    popUp.SetActive(false);
                break;

                case "fbcik":
                    popUp.SetActive(false);
                    FBC.CikisYap();
                break;

                case "fbgir":
                    popUp.SetActive(false);
                    FBC.GirisIste();
                break;

                case "puanver":
                    popUp.SetActive(false);
                    Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.fingergame");
                break;
                
                case "baslat":
                    // Duzelt has already run at this point, so the pressed look is gone during the
                    // 0.45 second wait, and the 1.4 second wait below behaves the same way.
                    yield return new WaitForSeconds(0.45f);
                    popUp.SetActive(false);
                break;
                
                case "nasilla":
                    yield return new WaitForSeconds(1.4f);
                    popUp.SetActive(false);
                break;
                case "oyundancik":
					Application.Quit();
				break;
            }
        }
    }

    public void Duzelt()
    {
        islemVar = false;
        switch (Efekt)
        {
            case EffectKind.Scale:
                this.transform.localScale = savedScale;
                Vector3 pos = this.transform.localPosition;
                pos.z = this.initZ;
                this.transform.localPosition = pos;
                this.boxCollider.size = this.initSize;
                break;
            case EffectKind.Renk:
                this.renderer.material.color = new Color(1, 1, 1);
                break;
        }
    }
}
