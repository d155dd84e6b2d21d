/*
 * Toggles a panel open or closed on click, swapping which colliders are active and firing the
 * matching animator trigger.
 */
using UnityEngine;

public class lbKontrol : MonoBehaviour {

	public bool acik;
    public Collider2D colliderClosed;
    public Collider2D colliderOpen;
    public Collider2D colliderOpenSecondary;
    public Animator animator;
    public void OnMouseDown()
    {
        acik = !acik;
        colliderClosed.enabled = !acik;
        colliderOpen.enabled = acik;
        colliderOpenSecondary.enabled = acik;
        if(acik)
        animator.SetTrigger("Açıl");
        else
        animator.SetTrigger("Kapan");
    }

    /// <summary>
    /// Disabling forces the closed state and sets local x to 7.7 without firing an animator
    /// trigger.
    /// </summary>
    public void OnDisable()
    {
        acik = false;
        colliderClosed.enabled = !acik;
        colliderOpen.enabled = acik;
        colliderOpenSecondary.enabled = acik;
        Vector3 konum = transform.localPosition;
        konum.x = 7.7f;
        transform.localPosition = konum;
    }

}
