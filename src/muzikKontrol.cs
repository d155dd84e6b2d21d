using UnityEngine;
using System.Collections;

[System.Serializable]
public class muzikKontrol : MonoBehaviour
{
	public float sesMax;
	public int sonCalinan;
	public Component[] musicSources;
	public int rand;
	public bool oynuyor;
	public float azBekle;
	public float gecti;
	public AudioSource currentSource;
	
	public void Start()
	{
		sonCalinan=0;
		musicSources=GetComponents(typeof(AudioSource));
		gecti=0;
	}

	public void FixedUpdate()
	{
		gecti+=Time.deltaTime;
		if (gecti>azBekle) if (!oynuyor) StartCoroutine_Auto(Oynat());
	}
	
	public System.Collections.IEnumerator Oynat()
	{
		// The upper bound is exclusive, so the index is 1..Length-1 and the component at index 0
		// is never picked. The loop avoids playing the same track twice in a row when there are two
		// tracks or more to choose from.
		rand=Random.Range(1, musicSources.Length);
		while (rand==sonCalinan && musicSources.Length>2) rand=Random.Range(1, musicSources.Length);
		sonCalinan=rand;
		currentSource=(AudioSource)musicSources[rand];
		if (!currentSource.isPlaying) currentSource.Play();
		oynuyor=true;
		// The next track starts one second after this clip ends, and azBekle delays the very first
		// one.
		yield return new WaitForSeconds(currentSource.clip.length+1);
		oynuyor=false;
	}
}
