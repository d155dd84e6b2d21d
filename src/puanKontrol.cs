/*
 * A floating score label that rises, grows and fades over SilinmeSure seconds, then deactivates
 * itself. OnEnable resets the timer and the scale, so the same object can be shown again.
 */
using UnityEngine;
using UnityEngine.UI;

public class puanKontrol : MonoBehaviour
{
    public float sure = 0;
    public float SilinmeSure = 1;
    public float Carp = 4;
    public float scaleArt = 0.2f;
    public Vector3 dSc;
    public Text text;
	
    // Use this for initialization
    void Awake()
    {
        Vector3 pos = this.transform.position;
        // z is set to 0 only once, in Awake.
        pos.z = 0;
        this.transform.position = pos;
        this.dSc = this.transform.localScale;
        if(text == null) text = (Text)GetComponent(typeof(Text));
    }

    void FixedUpdate()
    {
        this.sure += Time.fixedDeltaTime;
        if (sure < SilinmeSure)
        {
            Color renk = text.color;
            // Alpha falls linearly; with SilinmeSure at 1, alpha is 0.75 when sure is 0.25.
            renk.a = 1- sure / SilinmeSure;
            text.color = renk;
            Vector3 pos = this.transform.position;
            // Each fixed step moves y by fixedDeltaTime*Carp of 1.1 units; with a 0.02 step and
            // Carp at 4, that is 0.08 of 1.1, about 0.088 units.
            pos.y = Mathf.Lerp(this.transform.position.y, this.transform.position.y + 1.1f,  Time.fixedDeltaTime * Carp);
            this.transform.position = pos;
            this.transform.localScale = Vector3.Lerp(this.transform.localScale, this.transform.localScale + new Vector3(scaleArt, scaleArt, scaleArt), Time.fixedDeltaTime * Carp);
        }else{
            this.gameObject.SetActive(false);
        }
    }

    void OnEnable()
    {
        sure = 0;
        this.transform.localScale = dSc;
    }
}
