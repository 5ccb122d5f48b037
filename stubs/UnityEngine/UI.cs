// Stand-in for the Unity engine: the UI pieces (Text, Image, InputField), Sprite, Animator and the field attributes.
using System;

namespace UnityEngine
{
	public class Sprite : Object
	{
		public Sprite() { }
		public Sprite(string name) { this.name = name; }
	}

	public class Animator : Behaviour
	{
		public void Play(string stateName) { Console.Out.WriteLine("animator " + name + " " + stateName); }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class RangeAttribute : Attribute
	{
		public readonly float min, max;
		public RangeAttribute(float min, float max) { this.min = min; this.max = max; }
	}
}

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text = "";
	}

	public class Image : MonoBehaviour
	{
		public Sprite sprite;
		/// <summary>The alpha the last CrossFadeAlpha fades to (no rendering here).</summary>
		public float targetAlpha = 1f;

		public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) { targetAlpha = alpha; }
	}

	/// <summary>Setting text (the host types this way) mirrors it into textComponent, the Text it edits.</summary>
	public class InputField : MonoBehaviour
	{
		public Text textComponent;
		string value = "";

		public string text
		{
			get { return value; }
			set
			{
				this.value = value ?? "";
				if (textComponent) textComponent.text = this.value;
			}
		}
	}
}
