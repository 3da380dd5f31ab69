// A plain stand-in for Unity's UI: the Text and Slider that the scripts write to.
namespace UnityEngine.UI;

public class Text : Component
{
	public string text;
}

public class Slider : Component
{
	/// <summary>
	/// Not clamped here, unlike Unity's Slider, which keeps value between minValue and maxValue.
	/// </summary>
	public float value;
}
