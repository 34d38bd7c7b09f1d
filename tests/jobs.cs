/*
 * Drives the app end to end through the app, engine and player helpers: each test launches or
 * reaches a screen, taps named objects with command strings, then checks found objects, shown
 * texts, saved PlayerPrefs keys and printed output. Tests that need the menu or a running session
 * start from app.menu or app.session rather than repeating the welcome and form steps. Timed
 * checks use the "wait N" command and read DateTime.Now, so date keys and calendar expectations
 * follow the day the tests run. A relaunch with start(false) keeps what earlier steps saved, which
 * the first-launch tests rely on.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using I2.Loc;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// One short test a job, through scene "main" as the player builds and taps it.
/// </summary>
public class jobs {

	[Fact]
	public void launch_shows_the_welcome_screen_until_the_form_is_done_then_the_menu(){
		// The first relaunch comes after only the welcome button, so the welcome screen must
		// return; only finishing the form makes the next relaunch open the menu.
		app.start ();
		Assert.NotNull (app.find ("welcome(Clone)"));
		app.tap ("welcome(Clone) btngo");
		app.start (false);
		Assert.NotNull (app.find ("welcome(Clone)"));
		app.tap ("welcome(Clone) btngo");
		app.tap ("form(Clone) btngo");
		app.start (false);
		Assert.NotNull (app.find ("menu(Clone)"));
		Assert.Null (app.find ("welcome(Clone)"));
	}

	[Fact]
	public void welcome_go_opens_the_form(){
		app.start ();
		app.tap ("welcome(Clone) btngo");
		Assert.NotNull (app.find ("form(Clone)"));
		Assert.Null (app.find ("welcome(Clone)"));
	}

	[Fact]
	public void form_changes_sex_and_go_saves_it_and_opens_the_menu(){
		app.start ();
		app.tap ("welcome(Clone) btngo");
		app.tap ("form(Clone) changeage 30");
		app.tap ("form(Clone) changeheight 170");
		app.tap ("form(Clone) changeweight 60");
		// Male is preselected; clicksex shows the other choice as the non-selected label, and
		// changesex swaps them, after which the non-selected label is gone until clicksex is
		// tapped again.
		Assert.Equal ("Male", app.text ("txtsexslected"));
		app.tap ("form(Clone) clicksex");
		Assert.Equal ("Female", app.text ("txtsexnonselected"));
		app.tap ("form(Clone) changesex");
		Assert.Equal ("Female", app.text ("txtsexslected"));
		Assert.Null (app.find ("txtsexnonselected"));
		app.tap ("form(Clone) clicksex");
		Assert.Equal ("Male", app.text ("txtsexnonselected"));
		app.tap ("form(Clone) btngo");
		// Female is saved as 0 (the male default saves 1, as the rules tests check), and the menu
		// then shows the women's programs.
		Assert.Equal (0, PlayerPrefs.GetInt ("101fitnesssex"));
		Assert.Null (app.find ("form(Clone)"));
		Assert.NotNull (app.find ("objwomen"));
		Assert.Null (app.find ("objmen"));
	}

	[Fact]
	public void menu_tabs_show_the_calendar_the_programs_and_the_purchase_video(){
		// Programs is the default tab; tab 0 swaps it for the calendar, which draws four to six
		// week rows depending on how the month falls.
		app.menu ();
		Assert.NotNull (app.find ("objprograms"));
		Assert.Null (app.find ("objhistory"));
		app.tap ("menu(Clone) clicktab 0");
		Assert.Null (app.find ("objprograms"));
		Assert.InRange (GameObject.FindGameObjectsWithTag ("linecalendar").Length, 4, 6);
		// Tab 2 prints a playback line for the purchase video, and here, unlike the rules test
		// that taps tab 2 straight after the menu appears, the fallback image is absent.
		string printed = app.output (() => app.tap ("menu(Clone) clicktab 2"));
		Assert.Contains ("video plays provideo", printed);
		Assert.Null (app.find ("objhistory"));
		Assert.Null (app.find ("objimagepronovide"));
	}

	[Fact]
	public void choosing_a_program_opens_a_free_one_sends_a_paid_one_to_the_purchase_tab_and_closes(){
		app.menu ();
		// Program 1 needs the purchase, so it opens the purchase prompt instead of the detail;
		// program 3 opens the detail and hides the program list until closeshowsession.
		app.tap ("menu(Clone) clicksession 1");
		Assert.NotNull (app.find ("objpro"));
		Assert.Null (app.find ("objshowprogram"));
		app.tap ("menu(Clone) clicktab 1");
		app.tap ("menu(Clone) clicksession 3");
		Assert.Equal ("Six Pack", app.text ("titlesession"));
		Assert.Null (app.find ("objprograms"));
		app.tap ("menu(Clone) closeshowsession");
		Assert.NotNull (app.find ("objprograms"));
		Assert.Null (app.find ("objshowprogram"));
	}

	[Fact]
	public void program_detail_shows_banner_title_exercises_minutes_and_difficulty(){
		app.menu ();
		// Program 0 lists 14 exercises, and the first row shows its title and image; minutes start
		// at 15 and minplus adds 5, giving 20.
		app.tap ("menu(Clone) clicksession 0");
		Assert.Equal ("imgflat", app.get<Image> ("imgbanner").sprite.name);
		Assert.Equal ("Flat Belly", app.text ("titlesession"));
		Assert.Equal (14, GameObject.FindGameObjectsWithTag ("linelistpos").Length);
		Assert.Equal ("Balancing stick", app.text ("title"));
		Assert.Equal ("EX_004_Balancing_stick", app.get<Image> ("img").sprite.name);
		Assert.Equal ("15", app.text ("minutes"));
		app.tap ("objshowprogram minplus");
		Assert.Equal ("20", app.text ("minutes"));
		// Difficulty starts at Medium; clickdiff opens the list, whose first entry is Easy, and
		// selecting index 2 sets Hard and closes the list.
		Assert.Equal ("Medium", app.text ("tmpdiff"));
		app.tap ("objshowprogram clickdiff");
		Assert.Equal ("Easy", app.text ("diff0"));
		app.tap ("objshowprogram clickselectdiff 2");
		Assert.Equal ("Hard", app.text ("tmpdiff"));
		Assert.Null (app.find ("objderouldiff"));
	}

	[Fact]
	public void a_session_runs_transitions_and_exercises_until_the_chosen_minutes(){
		// The arguments are used as program 0, difficulty 0 and 5 minutes, which the assertions
		// match: a 10 s transition and then 20 s exercises.
		app.session (0, 0, 5);
		Assert.Null (app.find ("menu(Clone)"));
		Assert.Equal ("10", app.text ("txttime"));
		Assert.Equal ("20", app.text ("txttimeleft"));
		// 11.5 s lands about 1.5 s into the first exercise, where the clock reads 00:02 and 17 s
		// remain.
		app.tap ("wait 11.5");
		Assert.Null (app.find ("objtransi"));
		Assert.Equal ("00:02", app.text ("txttimer"));
		Assert.Equal ("17", app.text ("txttimeleft"));
		app.tap ("session(Clone) gobigscreen");
		Assert.Equal (1f, app.find ("objvideonow").transform.localScale.x);
		// 21 s more passes the end of the 20 s exercise, so the next transition is up.
		app.tap ("wait 21");
		Assert.NotNull (app.find ("objtransi"));
		// At 11.5 + 21 + 270 = 302.5 s the over screen has not appeared; 7 s later it has, and the
		// duration reads 5:00 for the five chosen minutes.
		app.tap ("wait 270");
		Assert.Null (app.find ("over(Clone)"));
		app.tap ("wait 7");
		Assert.Equal ("5:00", app.text ("duration"));
	}

	[Fact]
	public void session_over_shows_the_result_marks_today_rates_shares_and_goes_back(){
		// Program 3 at difficulty 0 for 5 minutes; 311 s covers the 300 s of exercise plus the
		// opening transition.
		app.session (3, 0, 5);
		app.tap ("wait 311");
		Assert.Equal ("over3", app.get<Image> ("img").sprite.name);
		Assert.Equal ("5:00", app.text ("duration"));
		Assert.Equal ("Easy", app.text ("diffi"));
		DateTime today = DateTime.Now;
		// The finish key joins year, month and day with slashes and no zero padding, and stores
		// the finished program's index, 3 here.
		Assert.Equal (3, PlayerPrefs.GetInt ("101fitnessabsfinish" + today.Year + "/" + today.Month + "/" + today.Day));
		Assert.Contains ("play.google.com", app.output (() => app.tap ("over(Clone) rateus")));
		string shared = app.output (() => app.tap ("over(Clone) sharefb"));
		Assert.Contains ("share to facebook.katana", shared);
		// The share output carries the message and a 1080x1920 image size.
		Assert.Contains ("I just finished my workout! https://goo.gl/KmlEFF with a 1080x1920 image", shared);
		app.tap ("over(Clone) goback");
		Assert.Null (app.find ("session(Clone)"));
		Assert.NotNull (app.find ("menu(Clone)"));
	}

	[Fact]
	public void calendar_shows_the_month_its_neighbours_and_today_and_moves_by_month(){
		// month gives the English name, so these checks expect English to be current; AddMonths
		// carries over year ends.
		app.menu ();
		app.tap ("menu(Clone) clicktab 0");
		DateTime now = DateTime.Now;
		Assert.Equal (month (now.AddMonths (-1)), app.text ("monthbefore"));
		Assert.Equal (month (now), app.text ("monthprogress"));
		Assert.Equal (month (now.AddMonths (1)), app.text ("monthafter"));
		// sprblue marks today when nothing is saved for it.
		Assert.Equal ("sprblue", app.mark (now.Day));
		app.tap ("objhistory nextmonth");
		Assert.Equal (month (now.AddMonths (1)), app.text ("monthprogress"));
		// Two steps back from next month land on the previous month.
		app.tap ("objhistory previousmonth");
		app.tap ("objhistory previousmonth");
		Assert.Equal (month (now.AddMonths (-1)), app.text ("monthprogress"));
	}

	[Fact]
	public void reminder_saves_a_notification_and_marks_the_day(){
		app.menu ();
		app.tap ("menu(Clone) clicktab 0");
		DateTime now = DateTime.Now;
		// tapday opens the reminder for that day, prefilled with the current hour.
		app.tapday (now.Day);
		Assert.Equal (now.Day + " " + month (now) + " " + now.Year, app.text ("txtdate"));
		Assert.Equal (now.Hour.ToString (), app.get<InputField> ("fieldhour").text);
		app.tap ("fieldhour SetTextWithoutNotify 23");
		app.tap ("reminder(Clone) changehour");
		app.tap ("fieldmin SetTextWithoutNotify 59");
		app.tap ("reminder(Clone) changemin");
		string printed = app.output (() => app.tap ("reminder(Clone) gosave"));
		// The delay is parsed from the printed scheduling line; the pattern accepts a minus sign
		// so a time already past still parses.
		int delay = int.Parse (Regex.Match (printed, @"notification in (-?\d+) s: 101 Fitness: Time for your workout!").Groups [1].Value);
		// The expected delay is the seconds from now to 23:59 today, with 2 s either side for time
		// spent running the test.
		Assert.InRange (delay, (now.Date.AddMinutes (23 * 60 + 59) - now).TotalSeconds - 2, (now.Date.AddMinutes (23 * 60 + 59) - now).TotalSeconds + 2);
		Assert.True (PlayerPrefs.HasKey ("101fitnessabsremind" + now.Year + "/" + now.Month + "/" + now.Day));
		Assert.Null (app.find ("reminder(Clone)"));
		// A saved reminder turns today green, over the blue today mark.
		Assert.Equal ("sprgreen", app.mark (now.Day));
	}

	[Fact]
	public void first_launch_schedules_24_daily_notifications_and_later_launches_none(){
		app.start ();
		// 2.5 s of waiting lets the first launch schedule its notifications; only lines starting
		// with notification are counted.
		string printed = app.output (() => app.tap ("wait 2.5"));
		string[] lines = printed.Split ('\n').Where (l => l.StartsWith ("notification")).ToArray ();
		Assert.Equal (24, lines.Length);
		// The first is due in 86400 s, one day, and the 24th in 2073600 s, 24 days, which fits one
		// per day.
		Assert.Equal ("notification in 86400 s: Fitness 101: Ready for today's workout?", lines [0]);
		Assert.Equal ("notification in 2073600 s: Fitness 101: Come back and finish your program.", lines [23]);
		// The relaunch keeps the saved state, so nothing is scheduled again.
		app.start (false);
		Assert.DoesNotContain ("notification", app.output (() => app.tap ("wait 2.5")));
	}

	[Fact]
	public void language_changes_to_english_french_or_spanish_only(){
		app.menu ();
		app.tap ("menu(Clone) clicktab 0");
		// Index 1 sets French and index 2 Spanish; index 3 is ignored and leaves French current.
		app.tap ("lgmanager changelg 1");
		Assert.Equal ("French", LocalizationManager.CurrentLanguage);
		app.tap ("lgmanager changelg 3");
		Assert.Equal ("French", LocalizationManager.CurrentLanguage);
		app.tap ("lgmanager changelg 2");
		Assert.Equal ("Spanish", LocalizationManager.CurrentLanguage);
		// The calendar title follows the language; the Spanish name is compared in lower case so
		// its capitalisation does not matter.
		Assert.Equal (new[] { "enero", "febrero", "marzo", "abril", "mayo", "junio", "julio", "agosto", "septiembre", "octubre", "noviembre", "diciembre" } [DateTime.Now.Month - 1], app.text ("monthprogress").ToLower ());
		app.tap ("lgmanager changelg 0");
		Assert.Equal (month (DateTime.Now), app.text ("monthprogress"));
	}

	[Theory]
	[InlineData ("English", "Overhead Lunges", "Flat Belly")]
	[InlineData ("French", "Fentes développées", "Ventre plat")]
	[InlineData ("German", "Überkopf Ausfallschritte", "Flat Belly")]
	[InlineData ("Italian", "Affondi in alto", "Flat Belly")]
	[InlineData ("Spanish", "Estiramientos hacia arriba", "Flat Belly")]
	public void catalogue_holds_37_exercises_and_6_programs_in_the_current_language(string language, string exercise, string program){
		// Saved state is cleared, time runs at normal speed, and the language is set before the
		// scene loads, so the catalogue is built in that language on its first frame.
		PlayerPrefs.DeleteAll ();
		Time.timeScale = 1f;
		LocalizationManager.CurrentLanguage = language;
		Application.LoadLevel ("main");
		engine.frame (player.step);
		content c = app.get<content> ("content");
		Assert.Equal (37, c.listexercices.Length);
		// Every exercise needs a title, both videos and an image.
		Assert.All (c.listexercices, e => Assert.All (new[] { e.title, e.video, e.videofull, e.image }, Assert.NotNull));
		Assert.Equal (exercise, c.listexercices [2].title);
		Assert.Equal (6, c.listsessions.Length);
		// Each program's listexo is a comma-separated list of exercise indices, all within 0..36,
		// so each one indexes one of the 37 exercises.
		Assert.All (c.listsessions, s => Assert.All (s.listexo.Split (','), n => Assert.InRange (int.Parse (n), 0, 36)));
		// Only French has a translated program title; the other languages keep the English one.
		Assert.Equal (program, c.listsessions [0].title);
	}

	[Fact]
	public void more_apps_opens_three_store_links_and_goes_back(){
		app.menu ();
		app.tap ("menu(Clone) gomoreapp");
		string printed = app.output (() => {
			app.tap ("more(Clone) go101fitness");
			app.tap ("more(Clone) goyogom");
			app.tap ("more(Clone) go101fitnessbutt");
		});
		// Each of the three buttons prints one open line for a store page, and the pattern counts
		// them.
		Assert.Equal (3, Regex.Matches (printed, @"open https://play\.google\.com/store/apps/details\?id=com\.dalretro\.\w+").Count);
		app.tap ("more(Clone) goback");
		Assert.Null (app.find ("more(Clone)"));
	}

	[Fact]
	public void pro_prompt_disappears_once_the_purchase_flag_is_saved(){
		app.menu ();
		app.tap ("menu(Clone) clicktab 2");
		// The prompt is up a second after the purchase tab opens; the flag is then written
		// straight to PlayerPrefs, and 0.1 s later the prompt is gone.
		app.tap ("wait 1");
		Assert.NotNull (app.find ("objidpro"));
		PlayerPrefs.SetInt ("101fitnessabspro", 1);
		app.tap ("wait 0.1");
		Assert.Null (app.find ("objidpro"));
	}

	[Fact]
	public void video_view_hides_on_load_and_shows_when_playing_at_once_or_when_ready(){
		// The video view is scaled to 0 on x while hidden and to 1 when shown; starting the
		// exercise shows it and plays the player.
		app.session (0, 1, 5);
		managevideo view = app.get<managevideo> ("objvideonow");
		UniversalMediaPlayer video = app.get<UniversalMediaPlayer> ("mediaplayer");
		Assert.Equal (0f, view.transform.localScale.x);
		app.tap ("session(Clone) startexo");
		Assert.Equal (1f, view.transform.localScale.x);
		Assert.True (video.IsPlaying);
		view.gopause ();
		Assert.False (video.IsPlaying);
		// After a new address is loaded, the view hides again and shows only once a frame has
		// printed that the video plays.
		view.goload ("https://www.youtube.com/watch?v=x");
		view.goplay ();
		Assert.Equal (0f, view.transform.localScale.x);
		Assert.Contains ("video plays https://www.youtube.com/watch?v=x", app.output (() => engine.frame (player.step)));
		Assert.Equal (1f, view.transform.localScale.x);
		view.gostop ();
		Assert.False (video.IsPlaying);
	}

	[Theory]
	[InlineData (0)]
	[InlineData (1)]
	public void benchmark03_spawns_its_labels_as_text_mesh_pro_or_legacy_text_mesh(int spawntype){
		scenes.register ();
		Application.LoadLevel ("Benchmark03");
		// SpawnType is set after loading but before the first frame step, and that step is when
		// the 12 labels appear.
		app.get<TMPro.Examples.Benchmark03> ("Benchmark03").SpawnType = spawntype;
		engine.frame (player.step);
		GameObject[] labels = engine.walk (true).Where (g => g.name == "New Game Object").ToArray ();
		Assert.Equal (12, labels.Length);
		// Type 0 gives TextMeshPro labels; type 1 gives legacy TextMesh labels that share the
		// font's material.
		if (spawntype == 0) {
			Assert.All (labels, g => Assert.Equal ("@", g.GetComponent<TextMeshPro> ().text));
		} else {
			Font font = app.get<TMPro.Examples.Benchmark03> ("Benchmark03").TheFont;
			Assert.All (labels, g => Assert.Equal ("@", g.GetComponent<TextMesh> ().text));
			Assert.All (labels, g => Assert.Same (font.material, g.GetComponent<Renderer> ().sharedMaterial));
		}
	}

	/// <summary>
	/// Full English month name in the invariant culture, so expectations do not depend on the
	/// machine's culture.
	/// </summary>
	static string month(DateTime d){
		return d.ToString ("MMMM", System.Globalization.CultureInfo.InvariantCulture);
	}
}
