// Stand-in for the Unity engine's UI module: only the members the scripts call.
namespace UnityEngine.UI
{
	public class Scrollbar : Behaviour { public float value; }
	public class Image : Behaviour { }
}
