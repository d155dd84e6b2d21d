/*
 * On a click, saves a Reset score if a game is running, then starts a countdown from 3.
 */
using UnityEngine;

[System.Serializable]
public class yenileKontrol : MonoBehaviour {
	public oyunKontrol oyunScript;
	
	public void OnMouseDown(){
		if(oyunScript.OyunOynaniyor)
			oyunScript.SkorKaydet(false,"Reset",0,Vector2.zero);
		oyunScript.GeriSay(3);
	}
}
