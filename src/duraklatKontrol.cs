/*
 * Clicking this object while a round is running pauses the game by setting Time.timeScale to 0 and
 * showing Duraklat; otherwise the click restores scale 1.
 */
using UnityEngine;

[System.Serializable]
public class duraklatKontrol : MonoBehaviour 
{
	public oyunKontrol oyunScript;
	public GameObject Duraklat;
	
	public virtual void OnMouseDown () 
	{
		OnMouseDown_();
	}
	
	public virtual void OnMouseDown_ () 
	{
		
		if(oyunScript.OyunOynaniyor == true){
			if(Time.timeScale == 1){
				Time.timeScale = 0;
				Duraklat.SetActive(true);
			} else {
				Time.timeScale = 1;
			}
		}
		
	}
}
