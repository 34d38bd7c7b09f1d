// The start: does the host's part that Unity would do. It loads the scene named by the first
// argument (default "main"), runs frames, takes each line of standard input as a tap and prints the
// screen after it.
using System;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public static class player {

	/// <summary>
	/// Game time that one frame covers, in seconds.
	/// </summary>
	public const float step = 0.1f;

	static void Main(string[] args){
		scenes.register ();
		Application.LoadLevel (args.Length > 0 ? args [0] : "main");
		engine.frame (step);
		print ();
		string line;
		while ((line = Console.ReadLine ()) != null) {
			Console.WriteLine ("> " + line);
			try {
				tap (line);
			} catch (Exception e) {
				Console.WriteLine (e.InnerException ?? e);
			}
			engine.frame (step);
			print ();
		}
	}

	/// <summary>
	/// "name[#k] method [argument]" calls the method on the k-th active object of that name, as a
	/// button's click does; "wait seconds" runs that many seconds' worth of frames.
	/// </summary>
	public static void tap(string line){
		string[] words = line.Split (new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) {
			return;
		}
		if (words [0] == "wait") {
			for (int i = 0; i < Math.Round (float.Parse (words [1]) / step); i++) {
				engine.frame (step);
			}
			return;
		}
		string[] target = words [0].Split ('#');
		int k = target.Length > 1 ? int.Parse (target [1]) : 1;
		GameObject go = engine.walk (true).Where (g => g.name == target [0]).ElementAt (k - 1);
		int number;
		object argument = words.Length < 3 ? null : int.TryParse (words [2], out number) ? (object)number : words [2];
		go.SendMessage (words [1], argument);
	}

	/// <summary>
	/// Each active object in hierarchy order with its TMP text, InputField text and Image sprite,
	/// and whether a zero scale hides it.
	/// </summary>
	static void print(){
		foreach (GameObject g in engine.walk (true)) {
			string line = new string (' ', 2 * depth (g.transform)) + g.name;
			TMP_Text text = g.GetComponent<TMP_Text> ();
			InputField field = g.GetComponent<InputField> ();
			Image image = g.GetComponent<Image> ();
			if (text != null && text.text != "") {
				line += " \"" + text.text.Replace ("\n", "\\n") + "\"";
			}
			if (field != null) {
				line += " [" + field.text + "]";
			}
			if (image != null && image.sprite != null) {
				line += " <" + image.sprite.name + ">";
			}
			if (g.transform.localScale.x == 0) {
				line += " (hidden)";
			}
			Console.WriteLine (line);
		}
		Console.WriteLine ();
	}

	static int depth(Transform t){
		return t.parent == null ? 0 : 1 + depth (t.parent);
	}
}
