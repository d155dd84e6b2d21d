/*
 * When enabled, hides kopuk and the pause and retry buttons, fires the Animator's "Düş" trigger,
 * and shows tus_yeniden again after 0.5 seconds. MenuGetir is not started in this class; when it
 * runs, it shows the menu objects and buttons after 0.3 seconds. Disabling shows tus_pause and
 * hides tus_anamenu.
 */
using UnityEngine;
using System.Collections;

public class sonsahneKontrol : MonoBehaviour {
    public GameObject Menu;
    public GameObject tmetre;
    public Animator sahneanim;
    public GameObject tus_pause;
    public GameObject tus_yeniden;
    public GameObject tus_yeniden_buyuk;
    public GameObject tus_anamenu;
    public GameObject kopuk;
    public GameObject lb;

	void OnEnable()
    {
        this.kopuk.SetActive(false);
        // "Sıfırla" is triggered first unless layer 0 is already in the parmakdüşecekbekle state.
        if (!this.sahneanim.GetCurrentAnimatorStateInfo(0).IsName("parmakdüşecekbekle"))
            this.sahneanim.SetTrigger("Sıfırla");
        this.sahneanim.SetTrigger("Düş");
        this.tus_pause.SetActive(false);
        this.tus_yeniden.SetActive(false);
        this.tus_yeniden_buyuk.SetActive(false);
        StartCoroutine(Aktifle());
    }

    public IEnumerator MenuGetir()
    {
        yield return new WaitForSeconds(0.3f);
        this.tmetre.SetActive(true);
        this.Menu.SetActive(true);
        this.lb.SetActive(true);
        this.tus_yeniden.SetActive(true);
        this.tus_yeniden_buyuk.SetActive(true);
        this.tus_anamenu.SetActive(true);
    }
    void OnDisable()
    {
        this.tus_pause.SetActive(true);
        this.tus_anamenu.SetActive(false);
    }

    public IEnumerator Aktifle()
    {
        yield return new WaitForSeconds(0.5f);
        this.tus_yeniden.SetActive(true);
    }

}
