/*
 * Backs a profile form. Text fields set age, height and weight. A toggle shows the unselected sex
 * option, and choosing it flips the current choice. The go button stores the sex in PlayerPrefs,
 * tells the menu manager the form is finished and destroys the form.
 */
using UnityEngine;
using I2.Loc;

public class manageform : MonoBehaviour {

	public GameObject objme;
	public GameObject objsexnonslsctd;

	/// <summary>
	/// Whether the alternative sex option is visible.
	/// </summary>
	private bool showsexnonslected;
	private bool ismale = true;

	private int age;
	private int height;
	private int weight;

	/// <summary>
	/// Empty or non-numeric text, as when the user clears a field, leaves 0.
	/// </summary>
	public void changeage(string txt){
		int.TryParse(txt, out age);
	}
	public void changeheight(string txt){
		int.TryParse(txt, out height);
	}
	public void changeweight(string txt){
		int.TryParse(txt, out weight);
	}

	public void clicksex(){
		showsexnonslected = !showsexnonslected;
		objsexnonslsctd.SetActive (showsexnonslected);
		if (showsexnonslected) {
			// The option label, found by object name in the scene, always shows the opposite of
			// the current choice.
			Localize localize = GameObject.Find ("txtsexnonselected").GetComponent<Localize> ();
			if (ismale) {
				localize.SetTerm ("Female");
			} else {
				localize.SetTerm ("Male");
			}
		}
	}
	public void changesex(){
		ismale = !ismale;
		Localize localize = GameObject.Find ("txtsexslected").GetComponent<Localize> ();
		if (ismale) {
			localize.SetTerm ("Male");
		} else {
			localize.SetTerm ("Female");
		}
		// Hides the option after a swap, so the next toggle click opens it again.
		showsexnonslected = false;
		objsexnonslsctd.SetActive (showsexnonslected);
	}


	public void btngo(){
		if (ismale) {
			// Stored as 1 for male and 0 for female. The program screen reads this key to pick its
			// variant.
			PlayerPrefs.SetInt ("101fitnesssex", 1);
		} else {
			PlayerPrefs.SetInt ("101fitnesssex", 0);
		}

		GameObject.Find ("menumanager").GetComponent<menumanager> ().endform ();
		Destroy (objme);

	}
	
}
