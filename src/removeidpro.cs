/*
 * Each frame, destroys objme once the PlayerPrefs key exists.
 */
using UnityEngine;
using UnityEngine.UI;

public class removeidpro : MonoBehaviour {

	public GameObject objme;

	void Update () {
		if (PlayerPrefs.HasKey ("101fitnessabspro")) {
			Destroy (objme);
		}
	}
}
