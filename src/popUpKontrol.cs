/*
 * Shows a single popup that holds five child panels, one at a time. AktifEt activates the popup,
 * hides all the panels through TumunuYokEt, then turns on the panel named by soru. The fbgir and
 * fbcik panels depend on FBC.GirisVar; when the result does not suit the requested panel, the
 * popup is deactivated instead. Enabling the popup also hides every panel.
 */
using UnityEngine;

public class popUpKontrol : MonoBehaviour {
    public GameObject FB_GIRIS;
    public GameObject FB_CIKIS;
    public GameObject PUAN_VER;
    public GameObject NASIL;
    public GameObject CIK;
    public fbKontrol FBC;

    void OnEnable()
    {
        this.TumunuYokEt();
    }
    public void TumunuYokEt()
    {
        this.FB_GIRIS.SetActive(false);
        this.FB_CIKIS.SetActive(false);
        this.PUAN_VER.SetActive(false);
        this.NASIL.SetActive(false);
        this.CIK.SetActive(false);
    }
    public void AktifEt(string soru)
    {
        this.gameObject.SetActive(true);
        this.TumunuYokEt();
        // An unrecognised soru leaves the popup active with no panel shown.
        switch (soru)
        {
            case "fbgir":
                if (!this.FBC.GirisVar())
                    FB_GIRIS.SetActive(true);
                else
                    this.gameObject.SetActive(false);
                break;
            case "fbcik":
                if (this.FBC.GirisVar())
                    FB_CIKIS.SetActive(true);
                else
                    this.gameObject.SetActive(false);
                break;
            case "puan":
                this.PUAN_VER.SetActive(true);
                break;
            case "nasil":
                this.NASIL.SetActive(true);
                break;
            case "cikis":
                this.CIK.SetActive(true);
                break;
        }
    }
}
