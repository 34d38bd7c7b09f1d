/*
 * Draws one week row of the calendar. The seven day numbers come from the month's start offset,
 * and sprites mark today, days with a saved reminder and days with a finished session. Clicks go
 * back to the calendar as a day of the month.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;
public class managelinecalendar : MonoBehaviour {

	public TextMeshProUGUI[] txt;
	public Image[] img;

	private int line;
	private int valmin;

	public Sprite spryellow;
	public Sprite sprblue;
	public Sprite sprgreen;


	public void setupline (int val, int line2, int max, int year, int month) {

		line = line2;
		valmin = val;

		System.DateTime today = System.DateTime.Now;
		int todayday = today.Day;
		int todaymonth = today.Month;
		int todayyear = today.Year;

		for (int i = 0; i < 7; i++) {
			// Cell i of row line shows val + i + 7*line. For example, val -5 in row 1, cell 0
			// gives 2.
			int current = val + i + (7 * line);
			if (current > 0 && current <= max){
				txt [i].text = current.ToString ();
				if (current == todayday && year == todayyear && month == todaymonth) {
					img[i].sprite = sprblue;
				}

				// The keys use year/month/day without zero padding, matching what the reminder and
				// end screens write. Later checks overwrite earlier ones, so a finished day shows
				// yellow even if it is also today or has a reminder.
				if (PlayerPrefs.HasKey ("101fitnessabsremind" + year.ToString () + "/" + month.ToString () + "/" + current.ToString ())) {
					img[i].sprite = sprgreen;
				}
				if (PlayerPrefs.HasKey ("101fitnessabsfinish" + year.ToString () + "/" + month.ToString () + "/" + current.ToString ())) {
					img[i].sprite = spryellow;
				}
			}
		}

	}

	public void clicknbr(int val){
		// Rebuilds the day number with the same formula that setupline used for this row.
		int realval = valmin + val + (7 * line);
		GameObject.Find ("objhistory").GetComponent<managecalendar> ().clickondate (realval);
	}

}
