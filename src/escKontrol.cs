using UnityEngine;

/// <summary>
/// What the Escape key does, each through the button that does the same on screen.
/// </summary>
public class escKontrol : MonoBehaviour
{
	public oyunKontrol oyunScript;
	// Back buttons by view, as oyunKontrol.KG counts them: 1 Who, 2 How, 3 Wow.
	public menutusKontrol[] GeriTuslar;
	public duraklatKontrol duraklatScript;
	public pausetusKontrol anaMenuTus;

	public void AnaMenu()
	{
		GeriTuslar[oyunScript.KG].OnMouseDown();
		GeriTuslar[oyunScript.KG].OnMouseUp();
	}

	public void Durdur()
	{
		duraklatScript.OnMouseDown_();
	}

	public void AnaMenuyeDon()
	{
		anaMenuTus.SendMessage("OnMouseDown");
		anaMenuTus.OnMouseUp_();
	}
}
