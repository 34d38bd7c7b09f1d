/*
 * Drives the tabbed main menu. Selecting a tab recolours the tab labels and shows only that panel.
 * Tab 0 also opens the calendar, and tab 2 plays the prepared media or shows a fallback image.
 * Choosing a session hides tab 1 and opens the program view, or switches to tab 2 instead.
 */
using UnityEngine;
using TMPro;

public class managemenu : MonoBehaviour {

	private int i;

	public TextMeshProUGUI[] txttabs;
	public GameObject[] objtab;
	public GameObject objshowprogram;
	public GameObject prefabmore;
	public GameObject objme;

	public GameObject objimagepronovide;

	public Color coltabsltcd;
	public Color coltabnonscltd;

	[SerializeField]
	UniversalMediaPlayer _mediaPlayer;

	void Start(){
		clicktab (1);
		// Prepares the player at start so that its IsReady check on tab 2 can pass later.
		_mediaPlayer.Prepare();
	}

	public void clicktab(int val){
		// Uses txttabs.Length for both arrays, so objtab needs at least as many entries.
		for (i = 0; i < txttabs.Length; i++) {
			txttabs[i].color = coltabnonscltd;
			objtab [i].SetActive (false);
		}
		objshowprogram.SetActive (false);

		txttabs [val].color = coltabsltcd;
		objtab [val].SetActive (true);

		if (val == 0) {
			objtab [0].GetComponent<managecalendar> ().goopen ();
		}
		if (val == 2) {
			if (_mediaPlayer.IsReady)
				_mediaPlayer.Play();
			else
				objimagepronovide.SetActive(true);
		}
	}

	public void clicksession(int val){
	
		objtab[1].SetActive (false);
		// Sessions 0 and 3 always open. Other sessions need the 101fitnessabspro key, otherwise
		// tab 2 is shown.
		if (PlayerPrefs.HasKey ("101fitnessabspro") || val == 0 || val == 3) {
			objshowprogram.SetActive (true);
			objshowprogram.GetComponent<manageshowprogram> ().showprogram (val);
		}else{
			clicktab (2);
		}


	}

	public void closeshowsession(){
		objtab[1].SetActive (true);
		objshowprogram.SetActive (false);
	}

	public void closeme(){
		Destroy (objme);
	}

	public void gomoreapp(){
		Instantiate (prefabmore);
	}

}
