using UnityEngine;

/// <summary>
/// The remove-ads purchase. SatinAlindi turns true only when the store answers paid.
/// </summary>
public class IAParaKontrol : MonoBehaviour
{
	public bool SatinAlindi = false;
	public string urun = "remove_ads";

	public void SatinAl()
	{
		if (Store.Buy(urun))
			SatinAlindi = true;
	}

	public void GeriGetir()
	{
		if (Store.Restore(urun))
			SatinAlindi = true;
	}
}
