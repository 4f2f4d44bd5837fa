// Stand-in for the Unity engine's UI text: not the engine, only the members the scripts call. See
// README.md.
namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text { get; set; } = string.Empty;
		public Color color { get; set; } = new Color(1, 1, 1, 1);
	}
}
