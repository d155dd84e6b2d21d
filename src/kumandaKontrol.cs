/*
 * On click, flags the TV as pressed and switches it to Kanal.
 */
using UnityEngine;

public class kumandaKontrol : MonoBehaviour {

	public int Kanal;
	public tvKontrol TV;

	public void OnMouseDown()
	{
		TV.Basildi = true;
		TV.KanalAc(Kanal);
	}
}
