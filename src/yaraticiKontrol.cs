/*
 * Pools copies of Prefab so they are reused instead of destroyed and recreated. Start pre-creates
 * varsayilan inactive instances; Goster hands out the first inactive one, placed and activated,
 * growing the pool when artabilir allows. Text and gazKontrol components are looked up once per
 * instance and cached by instance, so SetLabel and gScript avoid GetComponent calls.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class yaraticiKontrol : MonoBehaviour {
	public GameObject Prefab;
	/// <summary>
	/// Holds every instance this pool has created, active or not; nothing is ever removed.
	/// </summary>
	public List<GameObject> objeler = new List<GameObject>();
	public Dictionary<GameObject, Text> Labels = new Dictionary<GameObject, Text>();
	public Dictionary<GameObject, gazKontrol> GasControllers = new Dictionary<GameObject, gazKontrol>();
	
	/// <summary>
	/// Number of instances created in Start; with zero, the first request creates one if growth is
	/// allowed.
	/// </summary>
	public int varsayilan = 10;
	public bool artabilir = true;
	
	/// <summary>
	/// Scratch reference to the most recently created instance.
	/// </summary>
	public GameObject gecici;
	public Transform parent;
	
	public void Start(){
		for(int i=0;i<varsayilan;i++){
	        gecici = (GameObject)Instantiate(Prefab,Prefab.transform.position,Prefab.transform.rotation);
			if(parent != null)
	           gecici.transform.SetParent(parent);
	        gecici.SetActive(false);
	        objeler.Add(gecici);
	
	        if(gecici.GetComponent<Text>() != null)
	            Labels.Add(gecici,gecici.GetComponent<Text>());
			if(gecici.GetComponent<gazKontrol>() != null)
	            GasControllers.Add(gecici,gecici.GetComponent<gazKontrol>());
    	}
    }

    public object Goster(Vector3 tr, Quaternion rot) {
    	// tr is a struct copy, so only the pooled object's z is forced to 0, not the caller's
    	// vector.
    	tr.z = 0;
        for(int i=0;i<objeler.Count;i++){
            // activeInHierarchy is also false when a parent is inactive, so such an object counts
            // as free even if activeSelf is true.
            if(!objeler[i].activeInHierarchy){
                
                objeler[i].transform.position = tr;
                objeler[i].transform.rotation = rot;
                objeler[i].SetActive(true);

                 return objeler[i];
            }
        }
        // When every instance is in use and growth is off, the boolean false is returned, boxed as
        // object, instead of a GameObject.
        if(artabilir){
	        gecici = (GameObject)Instantiate(Prefab, tr, rot);
			if(parent != null)
	           gecici.transform.SetParent(parent);
	        gecici.SetActive(true);
	        objeler.Add(gecici);

	        if(gecici.GetComponent<Text>() != null)
	            Labels.Add(gecici, gecici.GetComponent<Text>());
			if(gecici.GetComponent<gazKontrol>() != null)
	            GasControllers.Add(gecici, gecici.GetComponent<gazKontrol>());

            return gecici;
       	}
       	else
       		return false;
    }

    /// <summary>
    /// Unlike Goster, a found free instance is returned without being positioned or activated, and
    /// a new one keeps the prefab's transform and active state.
    /// </summary>
    public object Goster_() {
    	int i = 0;
        for(i=0;i<objeler.Count;i++){
            if(!objeler[i].activeInHierarchy){

                 return objeler[i];
            }
        }
        if(artabilir){
        	gecici = (GameObject)Instantiate(Prefab,Prefab.transform.position,Prefab.transform.rotation);
			if(parent != null)
	           gecici.transform.SetParent(parent);
	        objeler.Add(gecici);

	        if(gecici.GetComponent<Text>() != null)
	            Labels.Add(gecici,gecici.GetComponent<Text>());
			if(gecici.GetComponent<gazKontrol>() != null)
	            GasControllers.Add(gecici,gecici.GetComponent<gazKontrol>());
	        
            return gecici;
        }
        else
        	return false;
    }

    public void SetLabel(GameObject g, int y) {
        // Throws KeyNotFoundException if g was not created here or has no Text on its root; y = 42
        // shows "42".
        Labels[g].text = ""+y;
    }

	public gazKontrol gScript(GameObject g) {
		// Throws KeyNotFoundException for an instance not created here or lacking gazKontrol on
		// its root.
		return GasControllers[g];
	}
}
