/*
 * Shows the time left in a timed break as MM:SS. When the end time is reached, it tells the
 * session manager to resume and hides the break panel.
 */
using UnityEngine;
using TMPro;

public class managebreak : MonoBehaviour {


	public GameObject objme;
	public GameObject objmanager;
	public TextMeshProUGUI txt;
	private float timeend;


	public void startbreak(float val){
		// The deadline is an absolute Time.time value, so setting Time.timeScale to 0 also stops
		// this countdown.
		timeend = Time.time + val;
	}
	
	// Update is called once per frame
	void Update () {

		if (Time.time >= timeend) {
			resume ();
		}

		float timeleft = timeend - Time.time;
		// For example, 75.4 seconds left gives 1 minute and 15 seconds, shown as 01:15.
		int mymin = (int)(timeleft / 60);
		int reste = (int)(timeleft % 60);
		string minstr = mymin.ToString ();
		string resstr = reste.ToString ();
		if (mymin < 10) {
			minstr = "0" + minstr;
		}
		if (reste < 10) {
			resstr = "0" + resstr;
		}
		txt.text = minstr + ":" + resstr;
	
	}


	public void resume(){
		objmanager.GetComponent<managersession> ().resumebigbreak ();
		objme.SetActive (false);
	}



}
