/*
 * Sets the current I2 Localization language from an index: 0 English, 1 French, 2 Spanish. Any
 * other index, or a language that is not available, changes nothing.
 */
using UnityEngine;
using I2.Loc;

public class lgmanager : MonoBehaviour {

	public void changelg(int lg){
		if (lg == 0 && LocalizationManager.HasLanguage("English")) {
			LocalizationManager.CurrentLanguage = "English";
		} else if (lg == 1 && LocalizationManager.HasLanguage("French")) {
			LocalizationManager.CurrentLanguage = "French";
		} else if (lg == 2 && LocalizationManager.HasLanguage("Spanish")) {
			LocalizationManager.CurrentLanguage = "Spanish";
		}
	}

}
