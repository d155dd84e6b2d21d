/*
 * Turns a tap into one platform action chosen by type: opening the leaderboard, the score sheet,
 * the Facebook tab or achievements, or sharing Skor on Facebook.
 */
using UnityEngine;

[System.Serializable]
public class normaltusKontrol : MonoBehaviour
{
	public gamecenterKontrol gameCenter;
	public wowKontrol kagitScript;
	public oyunKontrol gameController;
	public int Skor;
	public int Sure;
	public bool pendingShare;
	public fbKontrol facebookController;
	public PlatformFeature type;
	
	public void OnMouseDown()
	{
		switch (type) {
		case PlatformFeature.GC:
			gameCenter.SkorTabloAc();
			break;
		case PlatformFeature.Skor:
			kagitScript.SkorAc();
			break;
		case PlatformFeature.Face:
			kagitScript.ShowFacebookTab();
			break;
		case PlatformFeature.Basarim:
			kagitScript.BasarimAc();
			break;
		case PlatformFeature.FbPaylas:
			if (FB.IsLoggedIn) {
				facebookController.YSGonder(Skor.ToString());
				string message=null;
				// n0 prints Skor with group separators and no decimals, for example 12345 as
				// 12,345 in an English culture. The Turkish text is used only when Dil is exactly
				// Turkish.
				if (facebookController.dKontrol.Dil=="Turkish") message="#FingAAH!'ta " + Skor.ToString("n0") + " puan yaptım a dostlar! Cesareti olanları piste davet ediyorum. #FingAAHScore #highscore"; else message="Hey everyone, I got " + Skor.ToString("n0") + " points in #FingAAH! I invite the brave and worthy to the table. #FingAAHScore #highscore";
				facebookController.PuanPaylas(message);
			}else facebookController.GirisIste();
			break;
		}
	}
	
	public void OnEnable()
	{
		// Enabling a share button while logged in sends Skor at once and clears pendingShare.
		if (type==PlatformFeature.FbPaylas) if (FB.IsLoggedIn) {
			facebookController.YSGonder(Skor.ToString());
			pendingShare=false;
		}
	}
}
