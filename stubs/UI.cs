// Stand-in for Unity's UI (UnityEngine.UI): blank placeholders holding what the scripts set.
namespace UnityEngine.UI
{
	public class Text : Behaviour { public string text = ""; }
	public class Image : Behaviour { public Color color; }
	public class Button : Behaviour { public bool interactable = true; }
}

namespace UnityEngine
{
	public class RectTransform : Transform { }
}
