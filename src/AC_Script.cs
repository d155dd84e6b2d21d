using System.Collections;
using UnityEngine;

/// <summary>
/// Shows an ad through the ad network, at once or after a wait.
/// </summary>
public class AC_Script : MonoBehaviour
{
	public IEnumerator WaitAndPlay(float sure)
	{
		yield return new WaitForSeconds(sure);
		Oynat();
	}

	public void Oynat()
	{
		AdNetwork.ShowInterstitial();
	}
}
