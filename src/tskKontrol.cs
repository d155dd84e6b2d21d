/*
 * Manages four pairs, each made of an Ucgen_ object and its _yazi object. Each ...Ac method first
 * calls HepsiniSakla, so afterwards exactly its own pair is visible. KagitGetir and KagitGotur
 * only set the "Getir" and "Gotur" triggers on anim; they do not change which pair is shown.
 */
using UnityEngine;

public class tskKontrol : MonoBehaviour
{
    public Animator anim;

    public GameObject Ucgen_ekip;
    public GameObject Ucgen_cyrolor;
    public GameObject Ucgen_fennetec;
    public GameObject Ucgen_galnedor;
    public GameObject ekip_yazi;
    public GameObject cyrolor_yazi;
    public GameObject fennetec_yazi;
    public GameObject galnedor_yazi;
  
    public void KagitGetir()
    {
        anim.SetTrigger("Getir");
    }
    public void KagitGotur()
    {
        anim.SetTrigger("Gotur");
    }

    public void EkipAc(){
        this.HepsiniSakla();
        this.Ucgen_ekip.SetActive(true);
        this.ekip_yazi.SetActive(true);
    }
    public void CyrolorAc()
    {
        this.HepsiniSakla();
        this.Ucgen_cyrolor.SetActive(true);
        this.cyrolor_yazi.SetActive(true);
    }
    public void FennetecAc()
    {
        this.HepsiniSakla();
        this.Ucgen_fennetec.SetActive(true);
        this.fennetec_yazi.SetActive(true);
    }
    public void GalnedorAc()
    {
        this.HepsiniSakla();
        this.Ucgen_galnedor.SetActive(true);
        this.galnedor_yazi.SetActive(true);
    }
    /// <summary>
    /// Hides all eight objects, so calling it directly leaves no pair visible.
    /// </summary>
    public void HepsiniSakla(){
        Ucgen_ekip.SetActive(false);
        Ucgen_cyrolor.SetActive(false);
        Ucgen_fennetec.SetActive(false);
        Ucgen_galnedor.SetActive(false);
        ekip_yazi.SetActive(false);
        cyrolor_yazi.SetActive(false);
        fennetec_yazi.SetActive(false);
        galnedor_yazi.SetActive(false);
    }
}
