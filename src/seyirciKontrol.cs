/*
 * Plays sounds from the AudioSources on this GameObject, picked by their position in GetComponents
 * order, and only when the "Sound" preference is 1. Oynat plays a source chosen by clipIndex, and
 * Yuh plays a random source from position 6 upward. Start needs at least six sources, Yuh needs
 * eight, and Yuh needs nine when yuhBuyuk is true.
 */
using UnityEngine;

public class seyirciKontrol : MonoBehaviour
{
    public Component[] audioSources;
    public AudioSource currentSource;
    public AudioSource finalSource;
    public AudioSource randomSource;
    public int clipIndex;
    public bool playPending = false;
    public bool finalPlayPending = false;
    public bool yuhBuyuk = false;
    // Use this for initialization
    void Start()
    {
        audioSources = this.GetComponents(typeof(AudioSource));
        // clipIndex starts at 1, which has no case in Oynat, so nothing plays until clipIndex is
        // set to 2, 4, 6, 8 or 9.
        clipIndex = 1;
        playPending = false;
        finalPlayPending = false;
        finalSource = (AudioSource)audioSources[5];
    }

    public void Oynat()
    {
        if (PlayerPrefs.GetInt("Sound") == 1)
        {
            // The values 2, 4, 6 and 8 map to sources 0 to 3, and 9 maps to source 4 plus
            // finalSource at position 5. Both flags are cleared afterwards, so each call decides
            // afresh.
            switch (this.clipIndex)
            {
                case 2:
                    this.currentSource = (AudioSource)audioSources[0];
                    this.playPending = true;
                    break;
                case 4:
                    this.currentSource = (AudioSource)audioSources[1];
                    this.playPending = true;
                    break;
                case 6:
                    this.currentSource = (AudioSource)audioSources[2];
                    this.playPending = true;
                    break;
                case 8:
                    this.currentSource = (AudioSource)audioSources[3];
                    this.playPending = true;
                    break;
                case 9:
                    this.currentSource = (AudioSource)audioSources[4];
                    this.playPending = true;
                    this.finalPlayPending = true;
                    break;
                default:
                    this.playPending = false;
                    this.finalPlayPending = false;
                    break;
            }

            if (this.playPending)
                this.currentSource.Play();
            if (this.finalPlayPending)
                this.finalSource.Play();

            this.playPending = false;
            this.finalPlayPending = false;
        }
    }
    public void Yuh()
    {
        if (PlayerPrefs.GetInt("Sound") == 1)
        {
            if (this.yuhBuyuk)
                this.randomSource = (AudioSource)audioSources[Random.Range(6, 9)];
            else
                this.randomSource = (AudioSource)audioSources[Random.Range(6, 8)];

            if(!this.randomSource.isPlaying)
				this.randomSource.Play();
        }
    }
}
