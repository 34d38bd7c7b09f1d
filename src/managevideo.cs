/*
 * Drives a UniversalMediaPlayer behind a UI element. goload stops playback, hides the element by
 * scaling it to zero and prepares the new path. goplay plays and shows it at once if the player is
 * ready; otherwise it sets a flag that Update polls each frame.
 */
using UnityEngine;
using MediaPlayer.Events;
using ArabicSupport;

public class managevideo : MonoBehaviour {

	public GameObject objme;

	public GameObject objsession;

	[SerializeField]
	private UniversalMediaPlayer _mediaPlayer;

	private bool signalend = false;

	private bool waitforready = false;

	public void goload(string url){
		// Clears any pending play request, so an earlier goplay cannot auto-start the newly loaded
		// clip.
		waitforready = false;
		_mediaPlayer.Stop ();
		Vector3 myScaleVector = new Vector3(0, 0, 0);
		GetComponent<RectTransform>().localScale = myScaleVector;
		_mediaPlayer.Path = url;
		_mediaPlayer.Prepare ();
	}

	public void goplay(){
		if (_mediaPlayer.IsReady) {
			Vector3 myScaleVector = new Vector3 (1, 1, 1);
			GetComponent<RectTransform> ().localScale = myScaleVector;
			_mediaPlayer.Play ();
		} else {
			waitforready = true;
		}
	}
	
	void Update () {
		if(waitforready && _mediaPlayer.IsReady){
			waitforready = false;
			_mediaPlayer.Play ();
			Vector3 myScaleVector = new Vector3(1, 1, 1);
			GetComponent<RectTransform>().localScale = myScaleVector;
		}
	}

	public void gopause(){
		_mediaPlayer.Pause ();
	}

	public void gostop(){
		_mediaPlayer.Stop ();
	}

	public void destroyme(){
		Destroy (objme);
	}

}
