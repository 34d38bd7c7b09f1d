/*
 * Chooses the first screen: until the PlayerPrefs key is set, the first-run prefab is created.
 * endveryfirst then creates the form, and endform sets the key and opens the menu.
 */
using UnityEngine;
using UnityEngine.UI;


public class menumanager : MonoBehaviour {

	public GameObject prefabveryfirst;

	public GameObject prefabform;

	public GameObject prefabmenu;



	void Start(){
		if (!PlayerPrefs.HasKey ("101fitnessformover")) {
			instantieveryfirst ();
		} else {
			instantiemenu ();
		}
	}

	void instantieveryfirst()
	{
		Instantiate (prefabveryfirst);
	}

	void instantiemenu()
	{
		Instantiate (prefabmenu);
	}

	public void endveryfirst()
	{
		Instantiate (prefabform);
	}

	public void endform()
	{
		PlayerPrefs.SetInt ("101fitnessformover", 1);
		instantiemenu ();
	}

}
