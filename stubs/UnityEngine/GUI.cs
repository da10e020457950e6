// Stands in for Unity's UnityEngine immediate-mode GUI and sound (no renderer, no sound here):
// labels keep the text drawn in the last frame, and a played clip is only named.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TextAnchor
	{
		UpperLeft
	}

	public struct Rect
	{
		public Rect(float x, float y, float width, float height)
		{
		}
	}

	public struct Color
	{
		public Color(float r, float g, float b, float a)
		{
		}
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public TextAnchor alignment;

		public int fontSize;

		public GUIStyleState normal = new GUIStyleState();
	}

	public static class GUI
	{
		/// <summary>The text of the labels drawn in the last frame.</summary>
		public static List<string> drawn = new List<string>();

		public static void Label(Rect position, string text, GUIStyle style)
		{
			drawn.Add(text);
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource
	{
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			Console.WriteLine("sound " + clip.name + " at " + position);
		}
	}
}
