/*
 * Turkish counterpart of EnglishStrings, read by dilKontrol and mdilKontrol only when the stored
 * language is exactly "Turkish". The same indices are used for both languages. Each array must
 * therefore reach at least the highest index its reader uses, or filling the labels throws
 * IndexOutOfRangeException.
 */
using System;
using UnityEngine;

[System.Serializable]
public class TurkishStrings : MonoBehaviour
{
    
//String arrays defined
	
	[NonSerialized]
	public static string[] Gazlar = new string[]{"Helaaal!", "Ne Komboydu be!", "İnanılmaz!", "Vay anasını!", "Helaaal!", "Of Komboya Gel!", "Aklım Çıktı!"};
	
	/// <summary>
	/// Six taunts, two fewer than in English, so code choosing among them must use this array's own
	/// length.
	/// </summary>
	[NonSerialized]
	public static string[] Osuruklar = new string[]{"Yuh be!", "Ne yapıyorsun?", "Biliyor musun, kötüsün!", "Git patates kes!", "Gözüme gözükme", "Tebrikler, içine ettin."};
	
	[NonSerialized]
	public static string Go = "Hadi!";
	
	/// <summary>
	/// All eighteen positions are read. Entry 8 names this language and is shown as the current
	/// language choice.
	/// </summary>
	[NonSerialized]
	public static string[] AnaMenu = new string[]{"Evet", "I-ıh", "Reklam Kaldır", "Ayarlar", "Ses", "Müzik", "Titreşim", "Dil", "Türkçe", "Satın Alımı\nGeri Getir",
		"Sonraki turlar senden!", "Şerefine!", "Sen bunu zaten hak ettin!", "Hadi geri al!", "Yardım", "Davet Et",
		"Hadi şimdi sakin kafayla oynayın oyunu...",	"Reklamlar bizim de canımızı sıkıyordu!\nİyi oldu gittikleri."};
	
	[NonSerialized]
	public static string[] BizKimiz = new string[]{"Sanat", "Programlama", "Müzik", "Devamı için\nüstlerine dokun"};
	
	/// <summary>
	/// dilKontrol places only entries 1 to 3 and 7 to 12 on labels; entries 4 to 6 are not read
	/// there.
	/// </summary>
	[NonSerialized]
	public static string[] SkorYazilari = new string[]{"Yakında", "Rekorlar Çetelesi", "En Yüksek Skorun", "En Uzun Dayanman", "Toplam", "Parmak Kaybettin",
		"Parmak Kaybettin", "Çevren", "Herkes", "Lider Tablosu", "Başarılar", "Facebook ile Bağlan", "Arkadaşların ne yapmış etmiş?"};
	
	/// <summary>
	/// Paired by index with mdilKontrol's sprite array, the same way as the English tips.
	/// </summary>
	[NonSerialized]
	public static string[] Tips = new string[]{"Siz de bu sırada oyunda gördüklerinizi\nevinizde denemeyin!", "Gözünü T***kmetre'den ayırma!\nYavaşlara göre değil bu oyun...", "Sadece tavuklar elin dışına saplar bıçağı.\nBu oyun parmak aralarında bi sağa bi sola!\nYerse...", "Her el hareketinin etki alanı farklı.\nHazır ol!", "Arkadaşlarınızla kapışmak istiyorsanız\nFacebook ile bağlanın!"};

	[NonSerialized]
	public static string yukleniyor = "Yükleniyor...";
	
	[NonSerialized]
	public static string indiriliyor = "Güncelleniyor...\nBiraz Vakit Alabilir.";
	
	[NonSerialized]
	public static string yeryok = "Yeterli Saklama Alanınız Yok.";
	
	/// <summary>
	/// The line breaks in entries 2 to 4 put those button labels on two lines. Indices 7 to 9 are
	/// the record banners.
	/// </summary>
	[NonSerialized]
	public static string[] Tuslar = new string[]{"Tekrar?", "Çıkış?", "BAŞTAN\nBAŞLA", "OYUNA\nDEVAM", "ANA\nMENÜ", "Facebook'ta Paylaş", "Daha hızlı olmalısın!", "YENİ PUAN REKORUN!",
		"YENİ SÜRE REKORUN!", "YENİ SÜRE ve PUAN REKORUN!"};
	
	/// <summary>
	/// Off first, on second, matching the English order that dilKontrol relies on.
	/// </summary>
	[NonSerialized]
	public static string[] OnOff = new string[]{"KAPALI", "AÇIK"};
	
	/// <summary>
	/// Same layout as the English list: title and description pairs, with the lone hidden title at
	/// index 8, 21 entries in all.
	/// </summary>
	[NonSerialized]
	public static string[] Basarimlar = new string[]{"İlk Kan", "Elini bir kere kes, yeter.", "Boş Kova", "Hiçbir şey yapma!", "Kombo Ustası", "Kombo sırasında x10'u görmelisin.", "Kombo Tanrısı", "Kombo sırasında x11'i görmelisin.",
		"Gizli", "Beğenmeyen", "100 kere baş parmağını kes.", "Sümüklü", "100 kere işaret parmağını kes.", "Kuş Parmak", "100 kere orta parmağını kes.", "Evlilik Karşıtı", "100 kere yüzük parmağını kes.",
		"Küçük Melek", "100 kere serçe parmağını kes.", "İyi Çoban", "100 kere eline bıçak sapla."};
	
	/// <summary>
	/// Four tutorial pages, handed on whole as egitim.
	/// </summary>
	[NonSerialized]
	public static string[] Egitim = new string[]{"BU OYUNUN OLAYI, PARMAKLARIN ARASINDAKİ BOŞLUKLARA SIRAYLA BIÇAK SAPLAMAK. KOMBO İÇİN BUNU HIZLI Bİ' ŞEKİLDE YAPMAN ŞART!", "HER EL HAREKETİNİN\nBIÇAK SAPLAMA ALANLARI FARKLI.\nHAZIR OL!",
		"SADECE TAVUKLAR ELİN DIŞINA BIÇAK SAPLAYARAK OYNARLAR!\n'GIDAAK' DUYUYORSAN YANLIŞ YERE SAPLIYORSUN DEMEKTİR...", "T***KMETRE YAVAŞ OYNARSAN BİTER. SEN DE ONUNLA BİRLİKTE BİTERSİN! HIZLI HAREKET ET! KOMBO YAP!"};
	
	[NonSerialized]
	public static string GalnedorYazi = string.Empty;
	
	[NonSerialized]
	public static string CyrolorYazi = string.Empty;
	
	[NonSerialized]
	public static string FennetecYazi = string.Empty;
	
	[NonSerialized]
	public static string EkipYazi = string.Empty;
	
	/// <summary>
	/// Scheduled by mdilKontrol as notifications 1 to 5, each with a longer delay than the one
	/// before.
	/// </summary>
	[NonSerialized]
	public static string[] Bildirimler = new string[] {
		"Birkaç parmak mı kessen acaba?",
		"Kaşıntı yapmadı mı hala parmakların?",
		"Bu kadar neden korkuyorsun?",
		"'Gıdaaak! Gıdaaak!' seslerini duyar gibiyim.",
		"Cesaretsizliğine hayranım."
	};
	
	/// <summary>
	/// Question, yes, no, five times over. The order within each trio decides which text lands on
	/// which button.
	/// </summary>
	[NonSerialized]
	public static string[] PopUplar = new string[] {
		"Facebook bağlantınızı kesmek istediğinize emin misiniz?",
		"Emin sanırım.",
		"Yok ben yanlışlıkla bastım!",
		"Facebook üzerinden millete kafa tutmak istemez misin?",
		"İsteriz.",
		"İstemeyiz.",
		"Puanınızı ve yorumlarınızı rica etsek?",
		"Olur, elime yapışmaz ya!",
		"Hiç canım istemedi şimdi.",
		"Cidden oyunun nasıl oynandığını merak etmiyor musun?",
		"Hmmm, merak ettim şimdi.",
		"Yok, belki sonra ?'den bakarım.",
		"Gerçekten çıkmak mı istiyorsun? =(",
		"Biraz canlanıp, kanlanıp geleyim.",
		"Hayır ya, yanlış oldu!"
	};
	
}
