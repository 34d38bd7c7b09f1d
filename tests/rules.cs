/*
 * Checks the rules behind the end-to-end jobs one at a time: the saved sex and unlocked programs,
 * the limits on minutes and reminder times, per-difficulty session timings, exercise order, pause
 * and tips timing, calendar layout and marks, and when notifications get scheduled. Theories run
 * one flow over several inputs, such as difficulties or the weekday of the month's first day. Like
 * the jobs, they reach screens through app.menu and app.session and read PlayerPrefs keys built
 * from the current date.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The rules, branches and error paths that the jobs rest on.
/// </summary>
public class rules {

	[Fact]
	public void form_left_as_male_saves_1_and_the_menu_lists_the_mens_programs(){
		// Leaving the form at its default male choice saves 1 and shows the men's programs.
		app.menu ();
		Assert.Equal (1, PlayerPrefs.GetInt ("101fitnesssex"));
		Assert.NotNull (app.find ("objmen"));
		Assert.Null (app.find ("objwomen"));
	}

	[Fact]
	public void purchase_tab_shows_the_fallback_image_while_the_video_is_not_ready(){
		// The menu has just appeared: its video was prepared in that frame and is not ready yet.
		app.menu ();
		Assert.DoesNotContain ("video plays", app.output (() => app.tap ("menu(Clone) clicktab 2")));
		Assert.NotNull (app.find ("objimagepronovide"));
	}

	[Theory]
	[InlineData (0, false, true)]
	[InlineData (4, false, false)]
	[InlineData (4, true, true)]
	public void only_programs_0_and_3_open_without_the_purchase(int program, bool pro, bool opens){
		app.menu ();
		// Programs 0 and 3 are free; program 4 opens only when the purchase flag is saved before
		// the tap, and otherwise shows the purchase prompt.
		if (pro) {
			PlayerPrefs.SetInt ("101fitnessabspro", 1);
		}
		app.tap ("menu(Clone) clicksession " + program);
		Assert.Equal (opens, app.find ("objshowprogram") != null);
		Assert.Equal (!opens, app.find ("objpro") != null);
	}

	[Fact]
	public void minutes_stay_between_5_and_60_and_reopening_a_program_resets_it(){
		app.menu ();
		app.tap ("menu(Clone) clicksession 0");
		// From 15, eleven taps of 5 would reach 70 but stop at 60; thirteen taps down would pass 0
		// but stop at 5.
		for (int i = 0; i < 11; i++) {
			app.tap ("objshowprogram minplus");
		}
		Assert.Equal ("60", app.text ("minutes"));
		for (int i = 0; i < 13; i++) {
			app.tap ("objshowprogram minmoins");
		}
		Assert.Equal ("5", app.text ("minutes"));
		// After the difficulty is changed and the detail closed, program 3 opens again at 15
		// minutes and Medium, with 14 exercises.
		app.tap ("objshowprogram clickselectdiff 0");
		app.tap ("menu(Clone) closeshowsession");
		app.tap ("menu(Clone) clicksession 3");
		Assert.Equal ("15", app.text ("minutes"));
		Assert.Equal ("Medium", app.text ("tmpdiff"));
		Assert.Equal (14, GameObject.FindGameObjectsWithTag ("linelistpos").Length);
	}

	[Theory]
	[InlineData (0, 10, 20, 600, 30)]
	[InlineData (1, 8, 25, 900, 35)]
	[InlineData (2, 5, 30, 1200, 45)]
	public void session_timings_and_big_break_follow_the_difficulty(int difficulty, int transition, int exercise, int bigbreakat, int breaktime){
		// Each row gives the difficulty, transition and exercise seconds, when the big break
		// appears after the first exercise starts, and how long it lasts: for difficulty 0 it is
		// absent at 599 s and present at 600.5 s, still there 29 s later, and gone 1.5 s after
		// that.
		app.session (0, difficulty, 60);
		Assert.Equal (transition.ToString (), app.text ("txttime"));
		app.tap ("session(Clone) startexo");
		Assert.Equal (exercise.ToString (), app.text ("txttimeleft"));
		app.tap ("wait " + (bigbreakat - 1));
		Assert.Null (app.find ("objbreak"));
		app.tap ("wait 1.5");
		Assert.NotNull (app.find ("objbreak"));
		app.tap ("wait " + (breaktime - 1));
		Assert.NotNull (app.find ("objbreak"));
		app.tap ("wait 1.5");
		Assert.Null (app.find ("objbreak"));
	}

	[Fact]
	public void next_walks_the_shuffled_program_then_wraps_and_previous_steps_back_or_wraps_to_the_last(){
		// Program 0 has 14 exercises; thirteen next taps visit them all, compared as sorted lists
		// since the order is shuffled.
		app.session (0, 1, 15);
		var titles = new List<string> { app.text ("txttitle") };
		for (int i = 1; i < 14; i++) {
			app.tap ("session(Clone) nextposition");
			titles.Add (app.text ("txttitle"));
		}
		content c = app.get<content> ("content");
		Assert.Equal (c.listsessions [0].listexo.Split (',').Select (n => c.listexercices [int.Parse (n)].title).OrderBy (t => t), titles.OrderBy (t => t));
		// On the last exercise the next label is a single space.
		Assert.Equal (" ", app.text ("txtnextpos"));
		app.tap ("session(Clone) nextposition");
		Assert.Equal (titles [0], app.text ("txttitle"));
		Assert.Equal ("Next :\n" + titles [1], app.text ("txtnextpos"));
		// previous wraps from the first exercise to the last; from the last, two next taps reach
		// the second, and previous steps back to the first.
		app.tap ("session(Clone) previous");
		Assert.Equal (titles [13], app.text ("txttitle"));
		app.tap ("session(Clone) nextposition");
		app.tap ("session(Clone) nextposition");
		app.tap ("session(Clone) previous");
		Assert.Equal (titles [0], app.text ("txttitle"));
	}

	[Fact]
	public void transition_beeps_and_hides_skip_in_its_last_three_seconds_and_skip_starts_the_exercise(){
		// Difficulty 0 transitions last 10 s: at 5.5 s skip shows and the beep is silent; at 6.5 s
		// skip is hidden and the beep plays.
		app.session (0, 0, 15);
		AudioSource bip = app.get<AudioSource> ("bip");
		app.tap ("wait 5.5");
		Assert.NotNull (app.find ("btnskip"));
		Assert.False (bip.isPlaying);
		app.tap ("wait 1");
		Assert.Null (app.find ("btnskip"));
		Assert.True (bip.isPlaying);
		// Skipping ends the transition and starts the exercise clock at 00:00.
		app.tap ("session(Clone) startexo");
		Assert.Null (app.find ("objtransi"));
		Assert.Equal ("00:00", app.text ("txttimer"));
	}

	[Fact]
	public void pause_freezes_the_timers_and_resume_restarts_them(){
		// After 3.5 s of exercise the pause screen shows 00:03; ten paused seconds leave the timer
		// at 00:03 and 16 s left, and 2 s after resuming it reads 00:05.
		app.session (0, 0, 15);
		app.tap ("session(Clone) startexo");
		app.tap ("wait 3.5");
		app.tap ("session(Clone) clickpause");
		Assert.Equal ("00:03", app.text ("txtpausetime"));
		app.tap ("wait 10");
		Assert.Equal ("00:03", app.text ("txttimer"));
		Assert.Equal ("16", app.text ("txttimeleft"));
		app.tap ("session(Clone) clickresume");
		Assert.Null (app.find ("objpause"));
		app.tap ("wait 2");
		Assert.Equal ("00:05", app.text ("txttimer"));
	}

	[Fact]
	public void sound_turns_off_and_on(){
		// The sound toggle sets the session's volume to 0 or 1 and swaps the icon.
		app.session (0, 0, 15);
		app.tap ("session(Clone) clicksound");
		Assert.Equal (0f, app.get<AudioSource> ("session(Clone)").volume);
		Assert.Equal ("soundoff", app.get<Image> ("imgsound").sprite.name);
		app.tap ("session(Clone) clicksound");
		Assert.Equal (1f, app.get<AudioSource> ("session(Clone)").volume);
		Assert.Equal ("soundon", app.get<Image> ("imgsound").sprite.name);
	}

	[Fact]
	public void tips_play_the_full_video_and_their_time_counts_toward_no_timer(){
		// Tips play the current exercise's full video, looked up by its shown title; the 60 s
		// spent there are left out, so 3.5 s before plus 1 s after gives 00:04 and 15 of 20 s
		// left, and the exercise video plays again.
		app.session (0, 0, 15);
		app.tap ("session(Clone) startexo");
		app.tap ("wait 3.5");
		content c = app.get<content> ("content");
		string full = c.listexercices.First (e => e.title == app.text ("txttitle")).videofull;
		Assert.Contains ("video plays https://www.youtube.com/watch?v=" + full, app.output (() => app.tap ("session(Clone) clicktips")));
		app.tap ("wait 60");
		app.tap ("tips(Clone) goclose");
		Assert.Null (app.find ("tips(Clone)"));
		app.tap ("wait 1");
		Assert.Equal ("00:04", app.text ("txttimer"));
		Assert.Equal ("15", app.text ("txttimeleft"));
		Assert.True (app.get<UniversalMediaPlayer> ("mediaplayer").IsPlaying);
	}

	[Theory]
	[InlineData (DayOfWeek.Monday, 0)]
	[InlineData (DayOfWeek.Sunday, 6)]
	public void calendar_puts_the_first_in_its_weekday_column_from_monday_with_the_rows_the_month_needs(DayOfWeek first, int column){
		app.menu ();
		app.tap ("menu(Clone) clicktab 0");
		// Columns start on Monday, so a first on Monday sits in column 0 and a first on Sunday in
		// column 6; nextmonth is tapped until such a month is shown.
		DateTime shown = DateTime.Now;
		while (shown.AddDays (1 - shown.Day).DayOfWeek != first) {
			shown = shown.AddMonths (1);
			app.tap ("objhistory nextmonth");
		}
		int days = DateTime.DaysInMonth (shown.Year, shown.Month);
		// Cells before the first are blank, and the total rounds up to whole weeks: a Sunday start
		// with 31 days gives (6 + 31 + 6) / 7 * 7 = 42 cells.
		TMP_Text[] cells = app.cells ();
		Assert.All (cells.Take (column), t => Assert.Equal ("", t.text));
		Assert.Equal ("1", cells [column].text);
		Assert.Equal (days.ToString (), cells [column + days - 1].text);
		Assert.Equal ((column + days + 6) / 7 * 7, cells.Length);
	}

	[Fact]
	public void calendar_marks_a_reminder_over_today_and_a_finished_day_over_a_reminder(){
		app.menu ();
		DateTime now = DateTime.Now;
		string day = now.Year + "/" + now.Month + "/" + now.Day;
		// A reminder key turns today green over blue; a finish key, even with value 0, turns it
		// yellow over the reminder once setcalendar redraws.
		PlayerPrefs.SetInt ("101fitnessabsremind" + day, 1);
		app.tap ("menu(Clone) clicktab 0");
		Assert.Equal ("sprgreen", app.mark (now.Day));
		PlayerPrefs.SetInt ("101fitnessabsfinish" + day, 0);
		app.tap ("objhistory setcalendar");
		Assert.Equal ("spryellow", app.mark (now.Day));
	}

	[Fact]
	public void reminder_takes_hours_0_to_23_and_minutes_0_to_59_and_reverts_anything_else(){
		app.menu ();
		app.tap ("menu(Clone) clicktab 0");
		app.tapday (1);
		// enter writes a value without firing events, applies it with the change method and
		// returns what the field then shows; out-of-range or non-numeric input reverts to the last
		// kept value, 23 or 59 here.
		Func<string, string, string> enter = (field, value) => {
			app.tap (field + " SetTextWithoutNotify " + value);
			app.tap ("reminder(Clone) change" + (field == "fieldhour" ? "hour" : "min"));
			return app.get<InputField> (field).text;
		};
		Assert.Equal ("5", enter ("fieldhour", "5"));
		Assert.Equal ("0", enter ("fieldhour", "0"));
		Assert.Equal ("23", enter ("fieldhour", "23"));
		Assert.Equal ("23", enter ("fieldhour", "24"));
		Assert.Equal ("23", enter ("fieldhour", "x"));
		Assert.Equal ("0", enter ("fieldmin", "0"));
		Assert.Equal ("59", enter ("fieldmin", "59"));
		Assert.Equal ("59", enter ("fieldmin", "60"));
		Assert.Equal ("59", enter ("fieldmin", "-1"));
	}

	[Fact]
	public void reminder_in_another_month_is_due_at_its_day_and_time_and_keyed_by_that_date(){
		app.menu ();
		app.tap ("menu(Clone) clicktab 0");
		// A reminder for the 1st of next month at 9:30 is due that many seconds from now, within 2
		// s, and its key uses that date without zero padding.
		app.tap ("objhistory nextmonth");
		app.tapday (1);
		app.tap ("fieldhour SetTextWithoutNotify 9");
		app.tap ("reminder(Clone) changehour");
		app.tap ("fieldmin SetTextWithoutNotify 30");
		app.tap ("reminder(Clone) changemin");
		DateTime next = DateTime.Now.AddMonths (1);
		double expected = (new DateTime (next.Year, next.Month, 1, 9, 30, 0) - DateTime.Now).TotalSeconds;
		string printed = app.output (() => app.tap ("reminder(Clone) gosave"));
		Assert.InRange (int.Parse (Regex.Match (printed, @"notification in (\d+) s").Groups [1].Value), expected - 2, expected + 2);
		Assert.True (PlayerPrefs.HasKey ("101fitnessabsremind" + next.Year + "/" + next.Month + "/1"));
		// The mark shows on day 1 of the month now displayed.
		Assert.Equal ("sprgreen", app.mark (1));
	}

	[Fact]
	public void notifications_are_scheduled_again_when_the_app_quits_before_they_were(){
		// Quitting after 1 s, before the 2.5 s the first launch needs to schedule, leaves nothing
		// scheduled, so the relaunch schedules all 24.
		app.start ();
		app.tap ("wait 1");
		app.start (false);
		Assert.Equal (24, Regex.Matches (app.output (() => app.tap ("wait 2.5")), "notification in").Count);
	}
}
