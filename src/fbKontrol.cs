using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Facebook sign-in, score posting and sharing, and the friends' score list.
/// </summary>
public class fbKontrol : MonoBehaviour
{
	public oyunKontrol oyun;
	public dilKontrol dKontrol;
	public wowKontrol wowScript;
	public GameObject satir;
	public GameObject liste;
	public UIboyutKontrol boyutScript;
	public UIKontrol uiScript;
	public List<siraKontrol> satirlar = new List<siraKontrol>();
	public int hazir;

	public bool GirisVar()
	{
		return FB.IsLoggedIn;
	}

	/// <summary>
	/// Once logged in, the best score is sent and the friends list filled.
	/// </summary>
	public void GirisIste()
	{
		FB.Login();
		if (GirisVar()) {
			YSGonder(oyun.yPuan.ToString());
			SkorListesi();
		}
	}

	public void CikisYap()
	{
		FB.Logout();
	}

	public void DavetEt()
	{
		FB.Invite();
	}

	public void YSGonder(string skor)
	{
		FB.PostScore(int.Parse(skor));
	}

	public void PuanPaylas(string mesaj)
	{
		FB.Feed(mesaj);
	}

	/// <summary>
	/// Makes one row per score, ranked from 1 in score order. The rows of the last list are
	/// removed first. The rows show once all of them are ready (ListeKisiArtir).
	/// </summary>
	public void SkorListesi()
	{
		for (int i = 0; i < satirlar.Count; i++)
			Destroy(satirlar[i].gameObject);
		satirlar.Clear();
		hazir = 0;
		var skorlar = FB.Scores().OrderByDescending(s => s.Value).ToList();
		for (int i = 0; i < skorlar.Count; i++) {
			GameObject g = (GameObject)Instantiate(satir, satir.transform.position, satir.transform.rotation);
			siraKontrol s = g.GetComponent<siraKontrol>();
			s.sira = i + 1;
			s.isim = skorlar[i].Key;
			s.puan = skorlar[i].Value.ToString();
			s.ben = skorlar[i].Key == FB.User;
			s.parent = liste;
			s.FBscript = this;
			g.SetActive(true);
			satirlar.Add(s);
		}
		boyutScript.YukseklikAyarla(satirlar.Count);
		wowScript.LastFacebookTime = Time.realtimeSinceStartup;
	}

	public void ListeKisiArtir()
	{
		hazir++;
		if (hazir == satirlar.Count) {
			for (int i = 0; i < satirlar.Count; i++)
				satirlar[i].ParentAta();
			uiScript.Goster();
		}
	}
}
