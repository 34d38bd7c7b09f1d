/*
 * Shows a program's detail page: title, banner and one list row per exercise, read from the
 * content object. It adds a minutes selector that steps by 5 and a difficulty dropdown.
 * gostartsession creates the session prefab with the program index, difficulty and minutes, then
 * closes the menu.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using I2.Loc;

public class manageshowprogram : MonoBehaviour {

	public Image imgbanner;
	public TextMeshProUGUI titlesession;
	public TextMeshProUGUI minutes;
	public TextMeshProUGUI tmpdiff;
	public GameObject objparent;
	public GameObject prefablist;

	public GameObject objmenu;
	public GameObject prefabsession;
	public GameObject objderouldiff;

	public Scrollbar vertscrollbar;

	int i;
	int min;
	int difficulty;
	bool showdiff;
	int programval;

	public void showprogram(int val){
		//afficher liens

		removeprevious ();

		// Kept so that gostartsession knows which program to load.
		programval = val;

		// Each open resets the duration to 15 minutes, and the call to clickselectdiff(1) at the
		// end resets the difficulty to 1.
		min = 15;

		vertscrollbar.value = 1f;

		content.session currentsession = GameObject.Find ("content").GetComponent<content> ().listsessions [val];

		minutes.text = min.ToString ();
		titlesession.text = currentsession.title;
		imgbanner.sprite = Resources.Load<Sprite> (currentsession.image);

		string[] mysplit = currentsession.listexo.Split(","[0]);

		Vector3 v3one = new Vector3 (1, 1, 1);
		for (i = 0; i < mysplit.Length; i++) {
			// Each id must parse as an int and index into listexercices.
			content.position currentexo = GameObject.Find ("content").GetComponent<content> ().listexercices [int.Parse (mysplit [i])];
			string t = currentexo.title;
			string m = "15";
			Sprite s = Resources.Load<Sprite> ("imgposition/" + currentexo.image);

			GameObject linepos = Instantiate (prefablist);
			linepos.transform.SetParent (objparent.transform);
			linepos.GetComponent<RectTransform> ().localScale = v3one;
			linepos.GetComponent<manageentrylistposition>().setupentry(t,m,s);

		}

		clickselectdiff (1);
	}

	private void removeprevious(){
		GameObject[] listremove;
		listremove = GameObject.FindGameObjectsWithTag ("linelistpos");
		foreach (GameObject mygo in listremove) {
			Destroy (mygo);
		}
	}

	public void minplus(){
		// The range is 5 to 60 minutes in steps of 5. For example, three presses from 15 reach 30.
		if (min >= 60) {
			return;
		}
		min = min + 5;
		minutes.text = min.ToString ();
	}

	public void minmoins(){
		if (min <= 5) {
			return;
		}
		min = min - 5;
		minutes.text = min.ToString ();
	}

	public void clickdiff(){
		showdiff = !showdiff;
		objderouldiff.SetActive (showdiff);
	}

	public void clickselectdiff(int val){
		difficulty = val;
		showdiff = false;
		// The implicit conversion gives the label for the term in the current language, such as
		// Difficulty2 for val 2.
		LocalizedString tempdiff = "Difficulty" + difficulty.ToString ();
		tmpdiff.text = tempdiff;

		objderouldiff.SetActive (showdiff);
	}

	public void gostartsession(){

		GameObject mygo = Instantiate (prefabsession);
		// The minutes are read back from the label text, which only showprogram, minplus and
		// minmoins write.
		mygo.GetComponent<managersession> ().loadsession (programval, difficulty, int.Parse(minutes.text));

		objmenu.GetComponent<managemenu> ().closeme ();
	}
}
