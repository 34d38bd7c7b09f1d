/*
 * On start, shows the men's program object when the stored sex is 1, otherwise the women's. A
 * missing key reads as 0.
 */
using UnityEngine;

public class manageobjprogram : MonoBehaviour {

	public GameObject objmen;
	public GameObject objwomen;

	void Start(){


		if (PlayerPrefs.GetInt ("101fitnesssex") == 1) {
			objmen.SetActive (true);
		} else {
			objwomen.SetActive (true);
		}


	}
}
