/*
 * Launches pooled objects from parmaklar one at a time. Firlat shows the entry at Pid, places it
 * at Yer and pushes it; after one second it hides the entry and zeroes its velocity. Start calls
 * Kaybet so that every entry begins hidden.
 */
using UnityEngine;
using System.Collections;

public class parmakKontrol : MonoBehaviour
{
    public GameObject[] parmaklar;
    public Sprite[] pSprite;
    public SpriteRenderer AnimParmak;

    // Use this for initialization
    void Start()
    {
        this.Kaybet();
    }

    public IEnumerator Firlat(Vector2 Guc, int Pid, Vector2 Yer)
    {
        this.parmaklar[Pid].SetActive(true);
        this.parmaklar[Pid].transform.localPosition = Yer;
        // The force applied is Guc times 600, so a Guc of (0.01, 0.02) adds (6, 12).
        this.parmaklar[Pid].rigidbody2D.AddForce(Guc * 600);
        yield return new WaitForSeconds(1);
        this.parmaklar[Pid].SetActive(false);
        this.parmaklar[Pid].rigidbody2D.velocity = new Vector2(0, 0);
    }

    public void Kaybet()
    {
        for (int a = 0; a < this.parmaklar.Length; a++)
            this.parmaklar[a].SetActive(false);
    }
}
