/*
 * Shows the kbanim object on Oynat and hides it again on Sifirla.
 */
using UnityEngine;

public class kabarcikKontrol : MonoBehaviour {
    public GameObject kbanim;
    public void Oynat()
    {
        kbanim.SetActive(true);
    }

    public void Sifirla()
    {
        kbanim.SetActive(false);
    }
}
