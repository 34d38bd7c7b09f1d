/*
 * Shows the end-of-session screen: an image chosen by session index, the duration text and a
 * localized difficulty label. It also records today as finished in PlayerPrefs for the calendar.
 * It offers a rate link, a screenshot share and a return to the main scene.
 */
using UnityEngine;
using System.Collections;
using TMPro;
using UnityEngine.UI;
using I2.Loc;

public class manageover : MonoBehaviour {

	public Sprite[] spr;
	public Image img;

	public TextMeshProUGUI duration;
	

	public TextMeshProUGUI diffi;


	public void setupover(string time, int diff, int session){
		img.sprite = spr [session];
		duration.text = time;

		// The implicit string conversion looks the term up in the current language. For example,
		// diff 1 uses the term Difficulty1.
		LocalizedString _MyLocalizedString = "Difficulty" + diff.ToString();
		diffi.text = _MyLocalizedString;

		System.DateTime today = System.DateTime.Now;
		string  day, month, year;
		day = today.Day.ToString();
		month = today.Month.ToString();
		year = today.Year.ToString();
		// The key is year/month/day without zero padding, which is what the calendar rows check.
		// The stored value is the session index.
		PlayerPrefs.SetInt ("101fitnessabsfinish" + year + "/" + month + "/" + day, session);
	}

	public void rateus(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.dalretro.fitnessabs");
	}

	public void sharefb(){

		StartCoroutine(PostFBScreenshot());
	}




	IEnumerator PostFBScreenshot()
	{

		// The screen can only be read after the frame is rendered, so the capture waits for the
		// end of the frame.
		yield return new WaitForEndOfFrame();

		var width = Screen.width;
		var height = Screen.height;
		var tex = new Texture2D(width, height, TextureFormat.RGB24, false);
		// Read screen contents into the texture
		tex.ReadPixels(new Rect(0, 0, width, height), 0, 0);
		tex.Apply();
		LocalizedString _MyLocalizedString = "Share fb text";
		string txtshare = _MyLocalizedString;
		AndroidSocialGate.StartShareIntent("101 Fitness", txtshare + "https://goo.gl/KmlEFF", tex, "facebook.katana");

		Destroy(tex);

	}

	public void goback(){
		Application.LoadLevel ("main");
	}
}
