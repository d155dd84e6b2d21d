/*
 * One leaderboard row. Guncelle sets the rank, name and score text and recolours the row unless
 * ben is true. If fotourl is not null, it downloads that image into photoImage. It then calls
 * FBscript.ListeKisiArtir, and Start runs Guncelle once.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class siraKontrol : MonoBehaviour
{
    public int sira;
    public string isim;
    public string puan;
    public string fotourl;
    public bool ben;
    public GameObject parent;
    public fbKontrol FBscript;
    public Color nameColor;
    public Color rankColor;
    public Sprite defaultSprite;
    public Text rankText;
    public Text nameText;
    public Text scoreText;
    public Image frameImage;
    public Image photoImage;
    // Use this for initialization
    void Start()
    {
        StartCoroutine(this.Guncelle());
    }

    public IEnumerator Guncelle()
    {

        if (!this.ben)
        {
            frameImage.sprite = defaultSprite;
            rankText.color = rankColor;
            scoreText.color = rankColor;
            nameText.color = nameColor;
        }
        rankText.text = sira + ".";
        nameText.text = isim;
        // puan must parse as an integer; it is only reparsed for formatting, so "12345" shows as
        // 12,345.
        scoreText.text = int.Parse(puan).ToString("n0");

        if (this.fotourl != null)
        {
            // While the photo loads, the row is detached and placed at (999, 999). ParentAta later
            // reattaches it under parent and keeps its local transform values.
            this.transform.SetParent(null, true);
            this.transform.position = new Vector3(999, 999, 0);

            WWW www = new WWW(this.fotourl);
            yield return www;
            photoImage.sprite = Sprite.Create(www.texture, new Rect(0, 0, www.texture.width, www.texture.height), new Vector2(0.5f, 0.5f));
        }
        this.FBscript.ListeKisiArtir();
    }

    public void ParentAta()
    {
        this.transform.SetParent(parent.transform, false);
    }
}
