/*
 * Builds a month calendar. The shown month is the present month shifted by monthdecal, and the
 * labels for the previous, current and next month are set through I2 Localize terms. One row
 * prefab is spawned per week, and each row gets the month's start offset so it can work out its
 * own day numbers. The previous and next buttons change the shift and rebuild, and removeprevious
 * first destroys the old rows. Clicking a day builds the matching DateTime and opens a reminder
 * prefab for it.
 */
using UnityEngine;
using TMPro;

public class managecalendar : MonoBehaviour {

	public TextMeshProUGUI monthbefore;
	public TextMeshProUGUI monthprogress;
	public TextMeshProUGUI monthafter;

	public GameObject prefablinecalendar;
	public GameObject parentcalendar;
	public GameObject prefabreminder;

	private System.DateTime curentdate;
	/// <summary>
	/// Offset in months from the present month. 0 means now, and negative values look back.
	/// </summary>
	private int monthdecal;
	private int currentmonth;
	private int currentyear;
	private int currentday;


	public void goopen(){
		monthdecal = 0;
		setcalendar ();
	}


	public void setcalendar(){

		removeprevious ();

		// Keeps today's day and time of day. AddMonths clamps the day when the target month is
		// shorter, so the 31st shifted into a 30-day month becomes the 30th.
		curentdate = System.DateTime.Now.AddMonths (monthdecal);
		currentmonth = curentdate.Month;
		currentyear = curentdate.Year;

		Debug.Log ("" + currentmonth + "/" + currentyear);

		//current month
		I2.Loc.Localize localize = monthprogress.GetComponent<I2.Loc.Localize> ();
		localize.SetTerm("CalendarMonth" + currentmonth.ToString ());

		//previous month
		int previousmonth = currentmonth - 1;
		// January's previous month wraps to 12, so the term suffix always stays between 1 and 12.
		if (previousmonth < 1) {
			previousmonth = 12;
		}
		I2.Loc.Localize localize2 = monthbefore.GetComponent<I2.Loc.Localize> ();
		localize2.SetTerm("CalendarMonth" + (previousmonth).ToString ());

		//next month
		int nextmonth = currentmonth + 1;
		if (nextmonth > 12) {
			nextmonth = 1;
		}
		I2.Loc.Localize localize3 = monthafter.GetComponent<I2.Loc.Localize> ();
		localize3.SetTerm("CalendarMonth" + (nextmonth).ToString ());


		// beginday is the number for the first cell of the first row. Zero or negative numbers are
		// blank cells before day 1.
		int beginday = getdaydecal (curentdate);
		int maxday = getmaxday (curentdate);

		//check how many line needed (starting day)

		Vector3 v3one = new Vector3 (1, 1, 1);
		// Row i starts at beginday + 7*i, and a row is created only while that start is within the
		// month, for at most six rows. For example, a 31-day month starting on a Sunday has
		// beginday -5, so the rows start at -5, 2, 9, 16, 23 and 30, and all six are created.
		for (int i = 0; i < 6; i++) {
			if (beginday + (7 * i) <= maxday) {
				GameObject linecalendar = Instantiate (prefablinecalendar);
				linecalendar.transform.SetParent (parentcalendar.transform);
				linecalendar.GetComponent<RectTransform> ().localScale = v3one;

				linecalendar.GetComponent<managelinecalendar> ().setupline (beginday, i,maxday,currentyear,currentmonth);
			}
		}

	}


	public void nextmonth(){
		monthdecal++;
		setcalendar ();
	}

	public void previousmonth(){
		monthdecal--;
		setcalendar ();
	}



	private void removeprevious(){
		GameObject[] listremove;
		// Old rows are found by the linecalendar tag, so the row prefab must carry that tag to be
		// removed.
		listremove = GameObject.FindGameObjectsWithTag ("linecalendar");
		foreach (GameObject mygo in listremove) {
			Destroy (mygo);
		}
	}


	public void clickondate(int val){

		Debug.Log ("Click on " + val + " " + monthprogress.text + " " + currentyear);
		// Subtracting Day lands on the last day of the previous month, so adding val gives day val
		// of the shown month. The time of day from curentdate is kept.
		System.DateTime com = curentdate.AddDays (-curentdate.Day); //first date
		com = com.AddDays (val); // corresponding date

		//DEBUG
		Debug.Log(curentdate + " -> " + com);

		GameObject remind = Instantiate (prefabreminder);
		remind.GetComponent<managereminder> ().instantreminder (val.ToString() + " " +monthprogress.text + " " + currentyear, com);

	}

	/// <summary>
	/// Columns run Monday to Sunday. A month starting on Monday returns 1, each later weekday
	/// returns one less, and Sunday returns -5, so day 1 falls in that weekday's column.
	/// </summary>
	private int getdaydecal(System.DateTime dt){

		Debug.Log (" Date today " + dt);
		// Moves to day 1 of the same month.
		dt = dt.AddDays (1 - dt.Day);
		Debug.Log (" Date 1st " + dt);
		string w = dt.DayOfWeek.ToString ();

		Debug.Log (dt + " First day is " + w);

		if (w == "Monday") {
			return 1;
		} else if (w == "Tuesday") {
			return 0;
		} else if (w == "Wednesday") {
			return -1;
		} else if (w == "Thursday") {
			return -2;
		} else if (w == "Friday") {
			return -3;
		} else if (w == "Saturday") {
			return -4;
		} else {
			return -5; //sunday
		}
	}

	/// <summary>
	/// Finds the month's last day by stepping forward one day 35 times and keeping the last day
	/// seen that is still in the starting month. 35 steps always pass the month end, whatever the
	/// starting day.
	/// </summary>
	private int getmaxday(System.DateTime dt){

		// Starting from the given day means a date that is already the last day returns itself.
		int lastday = dt.Day;
		int currentmonthcopy = dt.Month;

		//difficulty, find number of day in current month (30 OR 31 OR 28 OR 29)
		for (int i = 0; i < 35; i++) {
			dt = dt.AddDays (1);
			if (dt.Month == currentmonthcopy) {
				lastday = dt.Day;
			}
		}

		return lastday;
	}

}
