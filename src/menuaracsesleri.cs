/*
 * Plays or stops one car's engine sound, counting cars from 1, so car 1 uses motorsesleri[0];
 * starts from the menu's hangiaraba.
 */
using UnityEngine;

public class menuaracsesleri : MonoBehaviour {
	public static menuaracsesleri Instance { get; private set; }
	public AudioSource[] motorsesleri;
	private int kacinciarac;
	void Awake(){
		Instance=this;
		kacinciarac=UIManagerMenu.hangiaraba;
	}
	public void aracsayisi(int sayi){
		kacinciarac=sayi;
	}
	public void ilkmotorsesi(){
		motorsesleri[kacinciarac-1].Play();
	}
	public void motorsesikapat(){
		motorsesleri[kacinciarac-1].Stop();
	}
}
