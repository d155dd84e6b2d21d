/*
 * A pressable link: a press applies a scale or colour effect, and a release over it restores the
 * look and opens url. islemVar marks a pending press; OnMouseExit cancels it and OnMouseUp acts
 * only while it is still set, so either route restores through Duzelt once.
 */
using UnityEngine;

public class linkKontrol : MonoBehaviour {

	public string url;
	public bool islemVar = false;
	public Vector3 savedScale;
	public enum EffectKind{Scale,Renk}
	public EffectKind effect;

	public BoxCollider2D boxCollider;
    public float initZ;
    public Vector2 initSize;

	/// <summary>
	/// Records the collider size and local z that Duzelt restores.
	/// </summary>
	public void Awake()
	{
		boxCollider = (BoxCollider2D)gameObject.GetComponent(typeof(BoxCollider2D));
		initSize = boxCollider.size;
        initZ = transform.localPosition.z;
	}

	public void OnMouseDown()
	{
		islemVar = true;
		switch(effect)
		{
            case EffectKind.Scale:
                savedScale = transform.localScale;
                transform.localScale *= 0.94f;
                Vector3 konum = transform.position;
                konum.y = transform.position.y - 0.05f;
                transform.position = konum;
                Vector3 yerelKonum = transform.localPosition;
                yerelKonum.z = transform.localPosition.z - 1;
                transform.localPosition = yerelKonum;
                // The collider grows 1.5 times while pressed, so the pointer must move further
                // before OnMouseExit cancels the press.
                boxCollider.size = new Vector2(boxCollider.size.x*1.5f, boxCollider.size.y*1.5f);
                break;
            case EffectKind.Renk:
                renderer.material.color = new Color( 0.5f, 0.5f, 0.5f);
                break;
		}
	}

	public void OnMouseExit()
	{
        if (islemVar)
            Duzelt();
	}

	public void OnMouseUp()
	{
		if(islemVar)
		{
			Duzelt();
			Application.OpenURL(url);
		}
	}

	public void Duzelt()
	{
        islemVar = false;
        switch (effect)
        {
            case EffectKind.Scale:
                transform.localScale = savedScale;
                Vector3 konum = transform.position;
                // Undoes the 0.05 downward shift applied on press.
                konum.y = transform.position.y + 0.05f;
                transform.position = konum;
                Vector3 yerelKonum = transform.localPosition;
                yerelKonum.z = initZ;
                transform.localPosition = yerelKonum;
                boxCollider.size = initSize;
                break;
            case EffectKind.Renk:
                // Resets to white rather than to a saved colour.
                renderer.material.color = new Color(1f, 1f, 1f);
                break;
        }
	}
}
