/*
 * Button handlers for a screen listing other apps. goback destroys the screen's root object, and
 * the other handlers open app store pages in the browser.
 */
using UnityEngine;

public class manageother : MonoBehaviour {

	public GameObject objme;

	public void goback(){
		Destroy (objme);
	}

	public void go101fitness(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.dalretro.fitness");
	}

	public void goyogom(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.dalretro.yogom");
	}

	public void go101fitnessbutt(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.dalretro.fitness101butt");
	}


}
