/*
 * First-launch screen. Its button tells the menu manager the intro is finished and destroys the
 * screen.
 */
using UnityEngine;

public class manageveryfirst : MonoBehaviour {

	public GameObject objme;

	public void btngo(){

		GameObject.Find ("menumanager").GetComponent<menumanager> ().endveryfirst ();

		Destroy (objme);
	}

}
