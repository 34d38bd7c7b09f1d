// Stand-in for TextMesh Pro (TMPro): text components that keep their text, colour, alignment and
// size; drawing and fonts are left out.
using UnityEngine;

namespace TMPro
{
	public enum TextAlignmentOptions { Center }

	public class TMP_Text : MonoBehaviour
	{
		public string text = "";
		public Color color;
		public TextAlignmentOptions alignment;
		public float fontSize;
	}

	public class TextMeshProUGUI : TMP_Text
	{
	}

	public class TextMeshPro : TMP_Text
	{
	}
}
