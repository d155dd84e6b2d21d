/*
 * Shows skor on this object's TextMesh with thousands separators, rewriting the text every fixed
 * step; Start resets skor to 0.
 */
using UnityEngine;

public class skorKontrol : MonoBehaviour {
    public int skor;
    public TextMesh Yaz;
	// Use this for initialization
	void Start ()
    {
        skor = 0;
        Yaz = (TextMesh)this.gameObject.GetComponent(typeof(TextMesh));
	}

    void FixedUpdate()
    {
        Yaz.text = skor.ToString("n0");
     }

}
