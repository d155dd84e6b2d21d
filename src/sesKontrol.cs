/*
 * Stores sound, music and vibration switches in PlayerPrefs and mutes or restores two groups of
 * AudioSources. Awake reads or creates each setting, expands every listed source into all the
 * AudioSources on its GameObject, records starting volumes, and mutes any group that is switched
 * off. Each toggle flips its flag, saves it and calls the matching mute or restore method. index
 * and innerIndex are loop counters shared by every method.
 */
using UnityEngine;
using UnityScript.Lang;

public class sesKontrol : MonoBehaviour {
    public bool soundEnabled = true;
    public bool musicEnabled = true;
    public bool vibrationEnabled = true;

    public AudioSource[] muzikler;
    public AudioSource[] sesler;

    public float[] muzik_seviyeler;
    public float[] ses_seviyeler;

    public int index;
	public int innerIndex;
    // Use this for initialization
    void Awake()
    {
        if (!PlayerPrefs.HasKey("Sound"))
        {
            // When the key is missing it is stored as 1, and the field keeps its current value.
            PlayerPrefs.SetInt("Sound", 1);
            PlayerPrefs.Save();
        }
        else
            this.soundEnabled = PlayerPrefs.GetInt("Sound") == 1;

        if (!PlayerPrefs.HasKey("Music"))
        {
            PlayerPrefs.SetInt("Music", 1);
            PlayerPrefs.Save();
        }
        else
            this.musicEnabled = PlayerPrefs.GetInt("Music") == 1;

        if (!PlayerPrefs.HasKey("Vibration"))
        {
            PlayerPrefs.SetInt("Vibration", 1);
            PlayerPrefs.Save();
        }
        else
            this.vibrationEnabled = PlayerPrefs.GetInt("Vibration") == 1;

        Array ls = new Array();
	    this.index = 0;
        while(index < muzikler.Length){
            // When an object carries several AudioSources, all of them are added, including the
            // listed one, so an entry with two sources yields two items.
            if (muzikler[index].GetComponents(typeof(AudioSource)).Length > 1)
            {
				this.innerIndex = 0;
                while(innerIndex < muzikler[index].GetComponents(typeof(AudioSource)).Length){
                    ls.Push(muzikler[index].GetComponents(typeof(AudioSource))[innerIndex]);
					innerIndex += 1;
                }
            }
            else
                ls.Push(muzikler[index]);
		    this.index += 1;
        }

        // The first collected music source moves to the head of the sound list, so it follows the
        // sound setting; for example, music A, B, C becomes music B, C and sound A plus the sesler
        // sources.
        AudioSource baslangic = (AudioSource)ls[0];
        ls.RemoveAt(0);
        this.muzikler = ls.ToBuiltin(typeof(AudioSource)) as AudioSource[];
        ls = new Array();
        ls.Push(baslangic);


        this.index = 0;
        while(index < sesler.Length){
            if (sesler[index].GetComponents(typeof(AudioSource)).Length > 1)
            {
				this.innerIndex = 0;
                while(innerIndex < sesler[index].GetComponents(typeof(AudioSource)).Length){
                    ls.Push(sesler[index].GetComponents(typeof(AudioSource))[innerIndex]);
					innerIndex += 1;
                }
            }
            else
                ls.Push(sesler[index]);
			this.index += 1;
        }
        this.sesler = ls.ToBuiltin(typeof(AudioSource)) as AudioSource[];
        ls = new Array();

        // Levels are read after both lists are rebuilt, so muzik_seviyeler and ses_seviyeler match
        // muzikler and sesler index for index.
        this.index = 0;
        while(index < muzikler.Length){
            ls.Push(muzikler[index].volume);
			this.index += 1;
        }

        this.muzik_seviyeler = ls.ToBuiltin(typeof(float)) as float[];
        ls = new Array();

        this.index = 0;
        while(index < sesler.Length){
            ls.Push(sesler[index].volume);
			this.index += 1;
        }

        this.ses_seviyeler = ls.ToBuiltin(typeof(float)) as float[];

        // Muting comes after the levels are recorded, so a later restore returns the original
        // volumes rather than zero.
        if (!soundEnabled)
            SesKapat();
        if (!musicEnabled)
            MuzikKapat();
    }

    public bool SesDurumDegistir()
    {
        soundEnabled = !soundEnabled;
        PlayerPrefs.SetInt("Sound", soundEnabled ? 1 : 0);
        PlayerPrefs.Save();

        if (soundEnabled)
            SesAc();
        else
            SesKapat();

        return soundEnabled;
    }
    public bool MuzikDurumDegistir()
    {
        musicEnabled = !musicEnabled;
        PlayerPrefs.SetInt("Music", musicEnabled ? 1 : 0);
        PlayerPrefs.Save();

        if (musicEnabled)
            MuzikAc();
        else
            MuzikKapat();

        return musicEnabled;
    }
    public bool TitresimDurumDegistir()
    {
        // Nothing else in this class reads vibrationEnabled; this method only flips the flag and
        // saves it.
        vibrationEnabled = !vibrationEnabled;
        PlayerPrefs.SetInt("Vibration", vibrationEnabled ? 1 : 0);
        PlayerPrefs.Save();

        return vibrationEnabled;
    }

    public void SesKapat()
    {
		this.index = 0;
        while (index < sesler.Length)
		{
			sesler[this.index].volume = 0;
			this.index += 1;
		}
    }
    public void SesAc()
    {
		this.index = 0;
        while(index < sesler.Length){
            // This relies on ses_seviyeler having the same length and order as sesler, as Awake
            // builds them.
            sesler[this.index].volume = ses_seviyeler[this.index];
			this.index += 1;
		}
    }

    public void MuzikKapat()
    {
		this.index = 0;
 
        while(this.index < muzikler.Length){
            muzikler[this.index].volume = 0;
			this.index += 1;
		}
    }
    public void MuzikAc()
    {
        this.index = 0;
		
        while(this.index < muzikler.Length){
            muzikler[this.index].volume = muzik_seviyeler[this.index];
			this.index += 1;
		}
    }
}
