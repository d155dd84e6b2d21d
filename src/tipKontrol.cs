/*
 * A press shows balon and sets the Animator's "Gel" trigger; disabling this object hides balon
 * again.
 */
using UnityEngine;

public class tipKontrol : MonoBehaviour{
    public Animator anim;
    public GameObject balon;

    void OnMouseDown()
    {
        this.balon.SetActive(true);
        this.anim.SetTrigger("Gel");
    }
    void OnDisable()
    {
        this.balon.SetActive(false);
    }
}
