using UnityEngine;
using System.Collections.Generic;

public class hamlesesKontrol : MonoBehaviour {
    public AudioSource[] sesler;

    /// <summary>
    /// Expands each listed object into all of its AudioSources, so stacked sources all join the
    /// random pool.
    /// </summary>
    public void Awake()
    {
        List<AudioSource> a = new List<AudioSource>();
        for (int i = 0; i < sesler.Length; i++)
        {
            for (int j = 0; j < sesler[i].GetComponents(typeof(AudioSource)).Length; j++)
                a.Add((AudioSource)sesler[i].GetComponents(typeof(AudioSource))[j]);
        }
        sesler = a.ToArray();
    }

    public void Oynat()
    {
        int rand = Random.Range(0, sesler.Length);
        // Keeps drawing until it finds a source that is not playing; when every source is playing,
        // the drawn one starts again.
        while (sesler[rand].isPlaying && System.Array.Exists(sesler, s => !s.isPlaying))
            rand = Random.Range(0, sesler.Length);
        sesler[rand].Play();
    }
}
