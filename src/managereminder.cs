/*
 * Edits and schedules a reminder for one calendar date. instantreminder fills the date label and
 * the hour and minute fields, and the change handlers keep the fields valid. gosave builds the
 * notification time, schedules a local notification after that many seconds, marks the date in
 * PlayerPrefs and rebuilds the calendar before closing.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

using I2.Loc;

public class managereminder : MonoBehaviour {

	public GameObject objme;
	public TextMeshProUGUI txtdate;
	public InputField fieldmin;
	public InputField fieldhour;
	private int min;
	private int hour;
	private System.DateTime dateremind;

	public void instantreminder(string tempdate, System.DateTime dt){
		dateremind = dt;
		hour = dt.Hour;
		min = dt.Minute;
		txtdate.text = tempdate;
		fieldhour.text = hour.ToString ();
		fieldmin.text = min.ToString ();
	}

	public void changehour(){
		int myval;
		// Hours from 0 to 23 are taken. Invalid input reverts the field to the last valid hour.
		if (int.TryParse (fieldhour.text, out myval) && myval >= 0 && myval < 24) {
			hour = myval;
		}
		fieldhour.text = hour.ToString ();
	}
	/// <summary>
	/// Same rule as the hour field, with minutes from 0 to 59.
	/// </summary>
	public void changemin(){
		int myval;
		if (int.TryParse (fieldmin.text, out myval) && myval >= 0 && myval < 60) {
			min = myval;
		}
		fieldmin.text = min.ToString ();
	}

	public void gosave(){

		// int.Parse needs numeric text here. changehour and changemin rewrite the fields with
		// valid numbers.
		int hourgot = int.Parse (fieldhour.text);
		int mingot = int.Parse (fieldmin.text);

		System.DateTime dtnow = System.DateTime.Now;
		// Removes the original hour, minute and second, then adds the chosen hour and minute. For
		// example, 14:27:09 with input 8 and 30 becomes 08:30:00 on the same date.
		System.DateTime sendnotification = dateremind.AddHours (-dateremind.Hour);
		sendnotification = sendnotification.AddHours (hourgot);
		sendnotification = sendnotification.AddMinutes (-dateremind.Minute);
		sendnotification = sendnotification.AddMinutes (mingot);
		sendnotification = sendnotification.AddSeconds (-dateremind.Second);

		//DEBUG
		Debug.Log(dtnow + " -> " + sendnotification);

		// Delay from now in seconds, truncated toward zero. A time already past gives a negative
		// value.
		double ddstotal = (sendnotification - dtnow).TotalSeconds;
		int ss = (int)ddstotal;

		LocalizedString _MyLocalizedString = "Notifreminder";
		string txtnotif = _MyLocalizedString.ToString ();

		Debug.Log ("SETUP NOTIF IN : " + ss + " sec -> " + txtnotif);


		SA.Common.Pattern.Singleton<UM_NotificationController>.Instance.ScheduleLocalNotification ("101 Fitness",txtnotif, ss);


		//SAVE
		int day = dateremind.Day;
		int month = dateremind.Month;
		int year = dateremind.Year;
		// The key format matches the calendar row lookup, which checks only whether the key
		// exists.
		PlayerPrefs.SetInt ("101fitnessabsremind" + year.ToString () + "/" + month.ToString () + "/" + day.ToString (), 1);

		// Rebuilds the calendar so the new reminder's day is recoloured. This relies on a scene
		// object named objhistory that holds the calendar.
		GameObject.Find ("objhistory").GetComponent<managecalendar> ().setcalendar ();

		goclose ();
	}

	public void goclose(){
		Destroy (objme);
	}

}
