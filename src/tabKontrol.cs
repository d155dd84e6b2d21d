/*
 * On a mouse press, calls menuScript.ShowSetTab when islem is "Ayarlar" and ShowAdsTab when it is
 * "Reklamlar"; any other value does nothing.
 */
using UnityEngine;

public class tabKontrol : MonoBehaviour {
    public anamenuKontrol menuScript;
    public string islem;

    void OnMouseDown()
    {
        switch (this.islem)
        {
            case "Ayarlar":
                this.menuScript.ShowSetTab();
		break;
            case "Reklamlar":
                this.menuScript.ShowAdsTab();
		break;
        }
    }
}
