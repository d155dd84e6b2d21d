/*
 * Handles language on the loading scene. Start reads the "Dil" preference, or saves a first value,
 * the same way dilKontrol does. YaziDegistir fills the loading texts and shows a random tip with
 * its matching image. Start then schedules five reminder notifications in the chosen language.
 */
using UnityEngine;

[System.Serializable]
public class mdilKontrol : MonoBehaviour 
{
	//Local of Language Function
	public string Dil = "English";
	
	//PLAYER_PREF a Dil Kaydedilicek
	public string[] yazi;
	
	public string[] bildirim;
	
	public string yuklen;
	
	public string guncel;
	
	public string yery;
	
	public Sprite[] spritelar;
	
	//TextMesh
	public TextMesh yukleniyor;
	public TextMesh guncelleniyor;
	public TextMesh nostorage;
	public TextMesh tip;
	
	//Sprite
	public SpriteRenderer gorsel;
	
	//script
	public NotificationTest NotificationScheduler;
	
	public virtual void Start () 
	{
		if (PlayerPrefs.HasKey("Dil") == false) 
		{
			Dil = Application.systemLanguage.ToString();
			PlayerPrefs.SetString("Dil", Dil);
			PlayerPrefs.Save();
		}
		else
		{
			Dil = PlayerPrefs.GetString("Dil");
		}
		// Must run before the scheduling below, which reads bildirim.
		YaziDegistir();
		
		// The delays rise across the five ids: 172800, 345600, 604800, 1296000 and 2592000, which
		// are 2, 4, 7, 15 and 30 times 86400.
		NotificationScheduler.SetNotif(1, 172800L, bildirim[0]);
        NotificationScheduler.SetNotif(2, 345600L, bildirim[1]);
        NotificationScheduler.SetNotif(3, 604800L, bildirim[2]);
        NotificationScheduler.SetNotif(4, 1296000L, bildirim[3]);
        NotificationScheduler.SetNotif(5, 2592000L, bildirim[4]);
	}
	
	public virtual void YaziDegistir()
	{
		
		
		switch(Dil){
		case "Turkish":
			
			yazi = TurkishStrings.Tips;
			yuklen = TurkishStrings.yukleniyor;
			guncel = TurkishStrings.indiriliyor;
			yery = TurkishStrings.yeryok;
			bildirim = TurkishStrings.Bildirimler;
			
			break;
			
		case "English":
			
			yazi = EnglishStrings.Tips;
			yuklen = EnglishStrings.yukleniyor;
			guncel = EnglishStrings.indiriliyor;
			yery = EnglishStrings.yeryok;
			bildirim = EnglishStrings.Bildirimler;
			
			break;
			
		default:
			
			yazi = EnglishStrings.Tips;
			yuklen = EnglishStrings.yukleniyor;
			guncel = EnglishStrings.indiriliyor;
			yery = EnglishStrings.yeryok;
			bildirim = EnglishStrings.Bildirimler;
			
			break;
		}
		yukleniyor.text = yuklen;
		guncelleniyor.text = guncel;
		nostorage.text = yery;
		
		// Random.Range with integers excludes the upper bound, so r runs from 0 to 4 for five
		// tips. spritelar needs at least that many images, because the tip and its picture share
		// r.
		var r = Random.Range(0,yazi.Length);
		tip.text = yazi[r];
		gorsel.sprite = spritelar[r];
	}
	
}
