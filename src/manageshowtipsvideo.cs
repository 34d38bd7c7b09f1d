using UnityEngine;

/// <summary>
/// Plays the full-length tips video over a session; closing it hands control back to the session.
/// </summary>
public class manageshowtipsvideo : MonoBehaviour {

	public GameObject objme;
	public GameObject objvideo;

	private GameObject objsession;

	public void goshow(string url, GameObject session){
		objsession = session;
		objvideo.GetComponent<managevideo> ().goload (url);
		objvideo.GetComponent<managevideo> ().goplay ();
	}

	public void goclose(){
		objvideo.GetComponent<managevideo> ().gostop ();
		objsession.GetComponent<managersession> ().tipsover ();
		Destroy (objme);
	}

}
