/*
 * Drives the on-screen hand: which hand sprite and shadow are shown, its cut and stamped variants
 * in A_Eller, the knife holder's pose, and the related sounds. Eller and elGolge are parallel
 * arrays, as are A_Eller and kelGolge, and onceki is the current hand index that every method
 * shares. Hazirla shows hand 0, the first Degis shows hand onceki, and later calls pick a
 * different random hand. Kopar and Damgala then swap that hand for an A_Eller variant.
 */
using UnityEngine;

public class kolKontrol : MonoBehaviour {

	public GameObject[] Eller;
	public GameObject[] A_Eller;

	public Animator anim;
    public int onceki = 1;
    public bool ilk = true;

	public oyunKontrol Oyun;
	public int handReserve;
	public bool bonusAktif=false;

	public Vector2[] ParmakBaslangic;
	public parmakKontrol pScript;

	public GameObject DamgaMenu;

	public Component[] Sesler;
	public AudioSource[] damga;
	public AudioSource[] kesik;
	public AudioSource Cos;

    public tutorialKontrol tutScript;

	// Use this for initialization
	public void Start () {
		// Sesler[0], [1] and [2] supply the cut, stamp and single Cos sources; damga and kesik
		// must already be at least as long as the sources copied into them.
		Cos = (AudioSource)Sesler[2].GetComponent(typeof(AudioSource));
		Component[] s = Sesler[1].GetComponents(typeof(AudioSource));
		for (int i=0; i<s.Length; i++)
			damga[i] = (AudioSource)s[i];
		s = Sesler[0].GetComponents(typeof(AudioSource));
		for (int i=0; i<s.Length; i++)
			kesik[i] = (AudioSource)s[i];
	}

	public void Degis()
	{
        // The first call only shows the hand at the starting onceki, so the opening hand is not
        // random.
        if (ilk)
        {
            int j;
            for (j = 0; j < Eller.Length; j++)
            {
                Eller[j].SetActive(false);
                elGolge[j].SetActive(false);
            }
            Eller[onceki].SetActive(true);
            elGolge[onceki].SetActive(true);
            ilk = false;
        }
        else
        {
            Oyun.ElDegistiComboDevamEttir = true;
            // handReserve trims the top of the random range, so without the bonus the last hand is
            // excluded: with six hands, Random.Range(1, 5) yields 1 to 4, and index 0 is never
            // drawn here.
            if (bonusAktif)
                handReserve = 0;
            else
                handReserve = 1;
            int i;
            for (i = 0; i < Eller.Length; i++)
            {
                Eller[i].SetActive(false);
                elGolge[i].SetActive(false);
            }
            int rand = Random.Range(1, Eller.Length - handReserve);
            // Redraws until the new hand differs from the current one.
            while (rand == onceki)
                rand = Random.Range(1, Eller.Length - handReserve);
            onceki = rand;
            Eller[onceki].SetActive(true);
            elGolge[onceki].SetActive(true);
            tutScript.Sifirla(onceki);
        }
	}
	
	public void Hazirla(){
        BicakTutucu_s.sortingOrder = 10;
        Quaternion donus = BicakTutucu_t.rotation;
        // Zeroes the quaternion's raw z component, not an Euler angle.
        donus.z = 0;
        BicakTutucu_t.rotation = donus;
        Vector3 konum = BicakTutucu_t.position;
        konum.x = 0;
        BicakTutucu_t.position = konum;
        konum = BicakTutucu_t.position;
        konum.y = 0;
        BicakTutucu_t.position = konum;
        // Starts at 1 because hand 0 is the one shown afterwards.
        for (int i=1; i<Eller.Length; i++)
		{
			Eller[i].SetActive(false);
            elGolge[i].SetActive(false);
		}
		for(int i=0; i<A_Eller.Length;i++)
        {
            A_Eller[i].SetActive(false);
            kelGolge[i].SetActive(false);
        }
        Eller[0].SetActive(true);
        elGolge[0].SetActive(true);
	}

	public void Kopar(int el, Vector2 y, int p)
	{
		KesikAci();
		Eller[onceki].SetActive(false);
		elGolge[onceki].SetActive(false);
		for(int i=0; i<A_Eller.Length;i++)
            {
                A_Eller[i].SetActive(false);
                kelGolge[i].SetActive(false);
            }
            A_Eller[el].SetActive(true);
            kelGolge[el].SetActive(true);
		
		// The throw target is a random point up to 2 units left of and 1 unit below y.
		Vector2 a = new Vector2 (Random.Range(y.x-2,y.x),Random.Range(y.y-1,y.y));
		// A p of 100 stops after the hand swap and sound, with no throw and no knife move.
		if(p != 100)
		{
			float x=0;
            BicakTutucu_s.sortingOrder = 8;
            // p picks the knife tilt: 0 and 1 give -10 degrees, 2 gives -5, 3 gives 5 and 4 gives
            // 10, while any other value leaves 0. Only p 0 keeps the holder at sorting order 10
            // instead of 8.
            switch(p)
            {
                case 0:
                    x=-10;
                    BicakTutucu_s.sortingOrder = 10;
                    break;
                case 1: x=-10;
                    break;
                case 2: x=-5;
                    break;
                case 3: x=5;
                    break;
                case 4: x=10;
                    break;
            }
            StartCoroutine(pScript.Firlat(a, p, ParmakBaslangic[el]));
            BicakTutucu_t.rotation = Quaternion.Euler(0,0,x);
            // Places the knife holder 0.2 left of and 1.05 below the finger start point for hand
            // el.
            Vector3 konum = BicakTutucu_t.position;
            konum.x = ParmakBaslangic[el].x-0.2f;
            BicakTutucu_t.position = konum;
            konum = BicakTutucu_t.position;
            konum.y = ParmakBaslangic[el].y-1.05f;
            BicakTutucu_t.position = konum;
            BicakAnim.SetTrigger("Parmak");
		}
	}

     public void Damgala()
    {
        Colliderlar[onceki].SetActive(true);
        Eller[onceki].SetActive(false);
        elGolge[onceki].SetActive(false);
        int f =0;
        // Maps the current hand to its first stamped variant, so onceki 3 shows A_Eller[10];
        // values outside 1 to 5 fall back to 0.
        switch (onceki)
        {
            case 1: f = 0; break;
            case 2: f = 6; break;
            case 3: f = 10; break;
            case 4: f = 14; break;
            case 5: f = 20; break;
        }
        A_Eller[f].SetActive(true);
        kelGolge[f].SetActive(true);
    }

     public void MenuGoster()
     {
        DamgaMenu.SetActive(true);
        lb.SetActive(true);
     }

	public void Coss()
	{
		Cos.Play();
	}

	public void DamgaAci()
	{
		damga[Random.Range(0,damga.Length)].Play();
	}

	public void KesikAci()
	{
		kesik[Random.Range(0,kesik.Length)].Play();
	}

	public void Cal()
	{
		// Plays this object's own AudioSource unless it is already playing, so repeated calls do
		// not restart it.
		if(!audio.isPlaying)
		audio.Play();
	}

    public void ColliderKaldir()
    {
        Colliderlar[onceki].SetActive(false);
    }
     public void ColliderAktif()
    {
        Colliderlar[onceki].SetActive(true);
    }

    public GameObject[] Colliderlar;
    public GameObject[] elGolge;
    public GameObject[] kelGolge;
    public Transform BicakTutucu_t;
    public SpriteRenderer BicakTutucu_s;
    public Animator BicakAnim;
    public GameObject lb;
}
