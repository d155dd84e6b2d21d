using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Pooled combo text. On enable it shows "Go!" when Basla is set, otherwise a praise when iyiMi and
/// a boo when not; like puanKontrol it hides itself after SilinmeSure, so the pool can hand it out
/// again.
/// </summary>
public class gazKontrol : MonoBehaviour
{
	public bool iyiMi;
	public bool Basla;
	public dilKontrol dilScript;
	public Text yazi;
	public float sure = 0;
	public float SilinmeSure = 1;

	void OnEnable()
	{
		sure = 0;
		if (Basla) {
			yazi.text = dilScript.go;
			Basla = false;
		}
		// osuruk holds 8 entries in English and 6 in Turkish, so each array is picked by its own Length.
		else if (iyiMi)
			yazi.text = dilScript.gaz[Random.Range(0, dilScript.gaz.Length)];
		else
			yazi.text = dilScript.osuruk[Random.Range(0, dilScript.osuruk.Length)];
	}

	void FixedUpdate()
	{
		sure += Time.fixedDeltaTime;
		if (sure >= SilinmeSure)
			gameObject.SetActive(false);
	}
}
