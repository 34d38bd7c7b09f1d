/*
 * Runs a workout session. loadsession reads the session's comma-separated exercise ids from the
 * content object, shuffles them and sets the timings for the chosen difficulty. Each exercise then
 * goes through a transition countdown, whose end calls startexo, and a timed phase checked in
 * Update. Update also shows the elapsed clock, ends the session after tottime minutes and opens a
 * long break at a fixed interval, which calls resumebigbreak when it ends. Pause freezes
 * Time.timeScale, while the tips video stops the clocks and tipsover shifts every stored start
 * time by the time it took.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using I2.Loc;

public class managersession : MonoBehaviour {

	public GameObject objme;
	public GameObject objvideonow;
	public GameObject objpause;
	public GameObject objtransi;
	public GameObject prefabover;
	public GameObject objbreak;

	public GameObject prefabtips;

	private int[] listexos;
	private int i;
	private int nbr;
	private int session;
	private int difficulty;
	/// <summary>
	/// Total session length in minutes.
	/// </summary>
	private int tottime;
	/// <summary>
	/// Seconds of session time between long breaks.
	/// </summary>
	private int bigbreakat;
	/// <summary>
	/// Time.time when the first exercise started. The elapsed clock counts from here.
	/// </summary>
	private float timebegin;
	/// <summary>
	/// Time.time when the current exercise started.
	/// </summary>
	private float timestart;
	private float timeeachexo;
	private float timetransi;
	private float timebreak;
	private float timenextbigbreak;
	private float timestarttips;
	/// <summary>
	/// True while an exercise is counting down.
	/// </summary>
	private bool on;
	/// <summary>
	/// True from the first exercise onward, while the session clock runs.
	/// </summary>
	private bool started;

	private Vector3 v3pos = new Vector3(0f,0f,0f);
	private Vector2 v2size = new Vector2(1242,1108);

	public TextMeshProUGUI txttitle;
	public TextMeshProUGUI txttimer;
	public TextMeshProUGUI txttimeleft;
	public TextMeshProUGUI txtnextpos;
	public TextMeshProUGUI txtpausetime;
	public Image imgpos;
	string longvideo;
	public Button btninfo;

	public Sprite soundon;
	public Sprite soundoff;
	public Image imgsound;
	bool sound = true;
	public AudioSource sounddoublebip;


	void Update(){

		// Set every frame so the screen stays awake during the session.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		if (started) {
			float actualtime = Time.time - timebegin;
			int mymin = (int)(actualtime / 60);
			int myreste = (int)(actualtime % 60);
			string minstr = mymin.ToString ();
			string restestr = myreste.ToString ();
			if (mymin < 10) {
				minstr = "0" + minstr;
			}
			if (myreste < 10) {
				restestr = "0" + restestr;
			}
			txttimer.text = minstr + ":" + restestr;

			//check game over
			if (actualtime >= tottime * 60) {
				gameover ();
			}

			//check break
			if (Time.time >= timenextbigbreak) {
				bigbreak ();
			}

		}

		if (on) {
			// Whole seconds left, truncated. The next exercise comes only after this goes below
			// zero, so a 20-second exercise shows 0 for about its last second.
			int timelefteachexo = (int)(timeeachexo - (Time.time - timestart));
			if (timelefteachexo < 0) {
				nextposition ();
			} else {
				txttimeleft.text = timelefteachexo.ToString ();
			}
		}
	}


	public void loadsession(int val, int difficulty2, int totaltime){

		session = val;
		difficulty = difficulty2;
		tottime = totaltime;
		content.session mycurrentsession = GameObject.Find ("content").GetComponent<content> ().listsessions [val];
		// Splits on the comma. Each piece must parse as an int, or int.Parse throws.
		string[] mysplit = mycurrentsession.listexo.Split(","[0]);

		listexos = new int[mysplit.Length];
		for(i = 0; i < mysplit.Length; i++){
			listexos [i] = int.Parse (mysplit[i]);
		}

		reshuffle (listexos);

		// Starts at -1 so the first nextposition call lands on index 0.
		nbr = -1;

		// Each level sets the transition, long-break and exercise lengths in seconds plus the
		// interval between long breaks. For example, level 1 gives 8, 35, 25 and 900, which is a
		// long break every 15 minutes.
		if (difficulty == 0) {
			timetransi = 10;
			timebreak = 30;
			timeeachexo = 20;
			bigbreakat = 600;
		} else if (difficulty == 1) {
			timetransi = 8;
			timebreak = 35;
			timeeachexo = 25;
			bigbreakat = 900;
		} else if (difficulty == 2) {
			timetransi = 5;
			timebreak = 45;
			timeeachexo = 30;
			bigbreakat = 1200;
		}

		nextposition ();
	}

	public void previous(){
		// Moves back two because nextposition adds one; going back from the first exercise wraps
		// to the last, so nextposition must then step from the one before it.
		nbr = nbr - 2;
		if (nbr < -1) {
			nbr = listexos.Length - 2;
		}
		nextposition ();
	}


	public void nextposition(){
		sounddoublebip.Play ();
		on = false;
		btninfo.interactable = false;
		txttimeleft.text = timeeachexo.ToString ();
		nbr++;
		// Past the end it wraps to the first exercise, so the list repeats until the session time
		// runs out.
		if (nbr >= listexos.Length) {
			nbr = 0;
		}
		// The last exercise shows a blank next label, even though the list wraps to the first.
		if (nbr < listexos.Length - 1) {
			content.position nextposition = GameObject.Find ("content").GetComponent<content> ().listexercices [listexos [nbr + 1]];
			LocalizedString _MyLocalizedString = "Next";
			txtnextpos.text = _MyLocalizedString + " :\n" + nextposition.title;
		} else {
			txtnextpos.text = " ";
		}
		content.position nowposition = GameObject.Find ("content").GetComponent<content> ().listexercices [listexos [nbr]];
		txttitle.text = nowposition.title;
		imgpos.sprite = Resources.Load<Sprite> ("imgposition/" + nowposition.image);

		// Kept for the tips video opened by clicktips.
		longvideo = nowposition.videofull;
		//lancer rapid video
		objvideonow.GetComponent<managevideo> ().goload ("https://www.youtube.com/watch?v=" + nowposition.video); 

		// A transition runs before every exercise, and managetransi calls startexo when it ends.
		objtransi.SetActive (true);
		objtransi.GetComponent<managetransi> ().starttransi ((int)timetransi);

	}

	public void startexo(){
		objtransi.SetActive (false);

		// The session clock and the long-break schedule start only at the first exercise, so the
		// transitions before it are not counted.
		if (!started) {
			started = true;
			//start timebigbreak
			timenextbigbreak = Time.time + bigbreakat;
			//start timer
			timebegin = Time.time;
		}

		objvideonow.GetComponent<managevideo> ().goplay (); //lancer video

		timestart = Time.time;
		on = true;
		btninfo.interactable = true;

		sounddoublebip.Play ();
	}

	public void gobigscreen(){
		//passer grand video
		Vector3 v3new = new Vector3 (1, 1, 1);
		objvideonow.GetComponent<RectTransform> ().localScale = v3new;
	}


	public void bigbreak(){

		on = false;
		btninfo.interactable = false;
		timenextbigbreak = Time.time + 999999f; //prevent multi call
		objbreak.SetActive (true);
		objbreak.GetComponent<managebreak> ().startbreak (timebreak);

	}

	public void resumebigbreak(){
		// The next break is counted from the end of this one. Break time still counts toward the
		// session length, because timebegin is not moved.
		timenextbigbreak = Time.time + bigbreakat;
		btninfo.interactable = true;
		on = true;
	}

	public void clickpause(){

		string timestr = "00:00";
		objpause.SetActive(true);
		// Pauses this object's own audio source as well as the video.
		GetComponent<AudioSource>().Pause();
		objvideonow.GetComponent<managevideo> ().gopause();
		if (started) {
			float actualtime = Time.time - timebegin;
			int mymin = (int)(actualtime / 60);
			int myreste = (int)(actualtime % 60);
			string minstr = mymin.ToString ();
			string restestr = myreste.ToString ();
			if (mymin < 10) {
				minstr = "0" + minstr;
			}
			if (myreste < 10) {
				restestr = "0" + restestr;
			}
			timestr = minstr + ":" + restestr;
		}

        txtpausetime.text = timestr;

		// Freezes Time.time, so every timer built on it stops until clickresume, including the
		// transition and break countdowns.
		Time.timeScale = 0f;

	}

	public void clickresume(){
		objpause.SetActive(false);
		Time.timeScale = 1f;
		GetComponent<AudioSource>().Play();
		objvideonow.GetComponent<managevideo> ().goplay ();
	}

	public void clicktips(){
		// Clearing started and on stops the clock, the game-over check and the break check while
		// the tips video plays.
		started = false;
		on = false;
		btninfo.interactable = false;
		timestarttips = Time.time;
		objvideonow.GetComponent<managevideo> ().gopause ();
		GameObject mygo = Instantiate (prefabtips);
		GetComponent<AudioSource>().Pause();
		mygo.GetComponent<manageshowtipsvideo> ().goshow (("https://www.youtube.com/watch?v=" + longvideo),objme);
	}

	public void tipsover(){

		// Moves every reference time later by the tips duration. For example, 40 seconds of tips
		// shifts timebegin, timestart and the next break by 40 seconds.
		float timetips = Time.time - timestarttips;
		timebegin = timebegin + timetips;
		timenextbigbreak = timenextbigbreak + timetips;
		timestart = timestart + timetips;

		started = true;
		on = true;
		btninfo.interactable = true;
		objvideonow.GetComponent<managevideo>().goplay ();
		GetComponent<AudioSource>().Play();
	}


	private void gameover(){

		on = false;
		btninfo.interactable = false;
		started = false;

		GetComponent<AudioSource>().Stop();

		Debug.Log ("GAME OVER");
		GameObject mygo = Instantiate (prefabover);
		// The duration shown is tottime followed by :00, such as 15:00, not the measured time.
		mygo.GetComponent<manageover> ().setupover ( tottime.ToString()+":00",difficulty,session);
	}

	public void clicksound(){
		sound = !sound;
		if (sound) {
			GetComponent<AudioSource> ().volume = 1f;
			imgsound.sprite = soundon;
		} else {
			GetComponent<AudioSource> ().volume = 0f;
			imgsound.sprite = soundoff;
		}
	}

	public void goback(){
		Application.LoadLevel ("main");
	}

	/// <summary>
	/// Fisher-Yates shuffle in place: each position swaps with a random position from itself to the
	/// end. The int overload of Random.Range excludes its upper bound.
	/// </summary>
	private void reshuffle(int []exos)
	{
		for (int t = 0; t < exos.Length ; t++ )
		{
			int tmp = exos[t];
			int r = UnityEngine.Random.Range(t, exos.Length);
			exos[t] = exos[r];
			exos[r] = tmp;
		}
	}
}
