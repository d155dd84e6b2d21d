// Stands in for the Unity engine's UI module (UnityEngine.UI): only what the scripts use.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
		public Color color = new Color(1, 1, 1);
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
		public Color color = new Color(1, 1, 1);
	}

	public class LayoutElement : Behaviour
	{
		public float minHeight;
	}
}
