/*
 * Counts down the transition before each exercise in whole seconds. In the last three seconds it
 * hides the skip button and plays three beeps one second apart. At zero it calls the session
 * manager's startexo.
 */
using UnityEngine;
using System.Collections;
using TMPro;
using UnityEngine.UI;


public class managetransi : MonoBehaviour {

	public TextMeshProUGUI txttime;
	public Image background;

	public GameObject btnskip;
	public GameObject objmanager;

	float timeend;
	public Color colstart;

	bool s3;
	public AudioSource soundbip;

	public void starttransi(int val){
		s3 = false;
		txttime.text = val.ToString ();
		btnskip.SetActive (true);
		// The end time uses Time.time, so a paused timeScale also halts this countdown.
		timeend = Time.time + val;
		background.color = colstart;
	}
	
	// Update is called once per frame
	void Update () {

		// Truncated, so 3.7 seconds left shows 3.
		int stopat = (int)(timeend - Time.time);
		txttime.text = stopat.ToString ();
		if (stopat <= 0) {
			objmanager.GetComponent<managersession> ().startexo ();
		} else if (stopat <= 3) {
			// s3 makes the beeps start only once per transition, and starttransi clears it again.
			if (!s3) {
				StartCoroutine(playsounds());
			}
			btnskip.SetActive (false);
		}
	
	}

	IEnumerator playsounds(){
		s3 = true;
		
		soundbip.Play ();
		yield return new WaitForSeconds (1);
		soundbip.Play ();
		yield return new WaitForSeconds (1);
		soundbip.Play ();
		
	}

}
