using System;
using System.IO;
using System.Linq;
using I2.Loc;
using TMPro;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Starts scene "main" with the player's builder and taps it as the player does.
/// </summary>
static class app {

	static app(){
		scenes.register ();
	}

	/// <summary>
	/// A start of the app, in English with time running; fresh forgets every saved key.
	/// </summary>
	public static void start(bool fresh = true){
		if (fresh) {
			PlayerPrefs.DeleteAll ();
		}
		LocalizationManager.CurrentLanguage = "English";
		Time.timeScale = 1f;
		Application.LoadLevel ("main");
		engine.frame (player.step);
	}

	/// <summary>
	/// A player's line, then the frame that follows it.
	/// </summary>
	public static void tap(string line){
		player.tap (line);
		engine.frame (player.step);
	}

	/// <summary>
	/// A first start through the welcome screen and the form, as a man, to the menu.
	/// </summary>
	public static void menu(){
		start ();
		tap ("welcome(Clone) btngo");
		tap ("form(Clone) btngo");
	}

	/// <summary>
	/// A session of the program at the difficulty and minutes (5 to 60), started from its detail.
	/// </summary>
	public static void session(int program, int difficulty, int minutes){
		menu ();
		tap ("menu(Clone) clicksession " + program);
		tap ("objshowprogram clickselectdiff " + difficulty);
		for (int i = 15; i != minutes; i += minutes > i ? 5 : -5) {
			tap ("objshowprogram " + (minutes > i ? "minplus" : "minmoins"));
		}
		tap ("objshowprogram gostartsession");
	}

	/// <summary>
	/// The calendar's day cells in hierarchy order, seven a line.
	/// </summary>
	public static TMP_Text[] cells(){
		return engine.walk (true).Where (g => g.name.StartsWith ("day")).Select (g => g.GetComponent<TMP_Text> ()).ToArray ();
	}

	/// <summary>
	/// The sprite that marks the calendar's cell of that day of the shown month.
	/// </summary>
	public static string mark(int day){
		return cells ().First (t => t.text == day.ToString ()).GetComponent<UnityEngine.UI.Image> ().sprite.name;
	}

	/// <summary>
	/// Taps the calendar's cell of that day of the shown month.
	/// </summary>
	public static void tapday(int day){
		int i = Array.FindIndex (cells (), t => t.text == day.ToString ());
		tap ("linecalendar(Clone)#" + (i / 7 + 1) + " clicknbr " + (i % 7));
	}

	public static GameObject find(string name){
		return GameObject.Find (name);
	}

	public static T get<T>(string name){
		return find (name).GetComponent<T> ();
	}

	public static string text(string name){
		return get<TMP_Text> (name).text;
	}

	/// <summary>
	/// What the action prints.
	/// </summary>
	public static string output(Action action){
		TextWriter old = Console.Out;
		var writer = new StringWriter ();
		Console.SetOut (writer);
		try {
			action ();
		} finally {
			Console.SetOut (old);
		}
		return writer.ToString ();
	}
}
