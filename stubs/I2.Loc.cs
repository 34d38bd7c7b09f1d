// Stand-in for I2 Localization (I2.Loc): a small working replacement that reads its terms from
// Resources/I2Languages.tsv beside the program (header "Key" then one column a language, one term a
// line). Left out: the editor, other sources, plurals, fonts and right-to-left text.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

namespace I2.Loc
{
	public static class LocalizationManager
	{
		static readonly string[][] rows = File.ReadAllLines (Path.Combine (AppContext.BaseDirectory, "Resources", "I2Languages.tsv")).Select (l => l.Split ('\t')).ToArray ();
		static readonly string machine = CultureInfo.CurrentUICulture.EnglishName.Split (' ') [0];
		static string current = HasLanguage (machine) ? machine : rows [0] [1];

		public static bool HasLanguage(string language){
			return Array.IndexOf (rows [0], language) > 0;
		}

		/// <summary>
		/// Setting it translates every Localize of the scene again.
		/// </summary>
		public static string CurrentLanguage {
			get { return current; }
			set {
				current = value;
				foreach (Localize l in engine.walk (false).SelectMany (g => g.components).OfType<Localize> ()) {
					l.OnLocalize ();
				}
			}
		}

		/// <summary>
		/// The term's text in the current language, empty for a term that the file lacks.
		/// </summary>
		internal static string translate(string term){
			string[] row = rows.FirstOrDefault (r => r [0] == term);
			return row == null ? "" : row [Array.IndexOf (rows [0], current)];
		}
	}

	/// <summary>
	/// Sets the text of the TMP text on its object to its term's translation.
	/// </summary>
	public class Localize : MonoBehaviour
	{
		public string Term;

		void Start(){
			OnLocalize ();
		}

		public void OnLocalize(){
			if (Term != null) {
				SetTerm (Term);
			}
		}

		public void SetTerm(string primary){
			Term = primary;
			GetComponent<TMPro.TMP_Text> ().text = LocalizationManager.translate (primary);
		}
	}

	public struct LocalizedString
	{
		public string mTerm;

		public static implicit operator LocalizedString(string term){
			return new LocalizedString { mTerm = term };
		}

		public static implicit operator string(LocalizedString s){
			return s.ToString ();
		}

		public override string ToString(){
			return LocalizationManager.translate (mTerm);
		}
	}
}
