/*
 * On first launch only, waits two seconds and then schedules 24 local notifications. It then
 * records a PlayerPrefs key, so they are not scheduled again.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using SA.Common.Pattern;

public class notif : MonoBehaviour {

	void Start () {
		if (!PlayerPrefs.HasKey ("101fitnessabsnotif")) {
			StartCoroutine (waitandgo ());
		}
	}


	IEnumerator waitandgo()
	{
		yield return new WaitForSeconds (2f);
		int sec = 0;
		string titre = "Fitness 101";
		for (int i = 1; i < 13; i++) {
			// sec keeps growing across both loops, so the offsets run 86400, 172800, … up to 24 ×
			// 86400, and the texts Notif 1 to 12 are used twice.
			sec += 86400;
			I2.Loc.LocalizedString _MyLocalizedString = "Notif " + i.ToString ();
			Singleton<UM_NotificationController>.Instance.ScheduleLocalNotification (titre, _MyLocalizedString, sec);
		}
		for (int i = 1; i < 13; i++) {
			sec += 86400;
			I2.Loc.LocalizedString _MyLocalizedString = "Notif " + i.ToString ();
			Singleton<UM_NotificationController>.Instance.ScheduleLocalNotification (titre, _MyLocalizedString, sec);
		}
		PlayerPrefs.SetInt ("101fitnessabsnotif", 1);
	}


}
