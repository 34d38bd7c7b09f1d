/*
 * Fills one exercise row in a program list with a title and a sprite, and clears the time label.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class manageentrylistposition : MonoBehaviour {

	public TextMeshProUGUI title;
	public TextMeshProUGUI time;
	public Image img;

	public void setupentry(string ttl, string tim, Sprite spr){
		title.text = ttl;
		time.text = string.Empty;
		img.sprite = spr;
	}

}
