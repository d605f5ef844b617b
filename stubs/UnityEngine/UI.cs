// Stand-in for Unity's UI components: they hold what the scripts set; nothing is drawn.
namespace UnityEngine.UI;

public class Text : Component
{
	public string text;
}

public class Image : Component
{
	public Sprite sprite;
}
