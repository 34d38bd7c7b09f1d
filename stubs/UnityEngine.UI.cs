// Stand-in for Unity's UI package (UnityEngine.UI): the components keep the values that the scripts
// set and the player prints; drawing, layout and events are left out.
namespace UnityEngine.UI
{
	public class Image : MonoBehaviour
	{
		public Sprite sprite;
		public Color color = new Color (1, 1, 1);
	}

	public class Button : MonoBehaviour
	{
		public bool interactable = true;
	}

	public class InputField : MonoBehaviour
	{
		public string text = "";

		/// <summary>
		/// What typing does, taken as a tap by the player.
		/// </summary>
		public void SetTextWithoutNotify(string input){
			text = input;
		}
	}

	public class Scrollbar : MonoBehaviour
	{
		public float value;
	}
}
