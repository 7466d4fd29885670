/*
 * Shows only the car at the given zero-based index and hides every other one.
 */
using UnityEngine;

public class clicksolsag : MonoBehaviour {
	public static clicksolsag Instance { get; private set; }
	public GameObject[] arabalar;
	void Awake(){
		Instance=this;
	}
	public void kullanilanaraciayarla(int kacinci){
		for(var i=0; i<arabalar.Length; i++){
		arabalar[i].SetActive(i==kacinci);
		}
	}
}
