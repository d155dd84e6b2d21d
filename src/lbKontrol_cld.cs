/*
 * Forwards clicks from a second collider to lb, so clicking it toggles lb as well.
 */
using UnityEngine;

public class lbKontrol_cld : MonoBehaviour {

    public lbKontrol lb;

    public void OnMouseDown()
    {
        lb.OnMouseDown();
    }
}
