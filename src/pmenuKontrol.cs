/*
 * While this menu is enabled, it hides Duraklat, Yenile and TmetrePuan and shows gameControl's
 * Skor with thousands separators and its Sure as formatted by S2DS. Disabling the menu shows those
 * three objects again.
 */
using UnityEngine;

public class pmenuKontrol : MonoBehaviour
{
    public oyunKontrol gameControl;
    public GameObject TmetrePuan;
    public TextMesh puan;
    public TextMesh sure;
    public GameObject Duraklat;
    public GameObject Yenile;
    void OnEnable()
    {
        Duraklat.SetActive(false);
        Yenile.SetActive(false);
        TmetrePuan.SetActive(false);
        puan.text = gameControl.Skor.ToString("n0");
        sure.text = gameControl.S2DS((int)gameControl.Sure);
    }
    void OnDisable()
    {
     Duraklat.SetActive(true);
     Yenile.SetActive(true);
     TmetrePuan.SetActive(true);
    }
}
