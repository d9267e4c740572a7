// Stand-in for the Unity engine, not Unity's code: the immediate-mode GUI. Each OnGUI pass records
// what it draws, and the host's click at a point goes to the first control that holds it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector3 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public class GUIStyle
	{
		public int fontSize;
		public float fixedHeight, fixedWidth;
	}

	public class GUISkin : Object
	{
		public GUIStyle button = new GUIStyle(), box = new GUIStyle(), horizontalSlider = new GUIStyle(), horizontalSliderThumb = new GUIStyle();
	}

	public enum ScaleMode
	{
		StretchToFill
	}

	public record Drawn(string kind, Rect rect, string text);

	public static class GUI
	{
		static readonly GUISkin standard = new GUISkin();
		static GUISkin current;
		public static int depth;
		public static Color color = new Color(1, 1, 1, 1);
		public static readonly List<Drawn> drawn = new List<Drawn>();
		internal static Vector3? click;

		public static GUISkin skin
		{
			get => current ?? standard;
			set => current = value;
		}

		public static void Box(Rect position, string text) => drawn.Add(new Drawn("box", position, text));

		public static bool Button(Rect position, string text)
		{
			drawn.Add(new Drawn("button", position, text));
			return Take(position) != null;
		}

		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
		{
			Vector3? point = Take(position);
			if (point != null)
			{
				value = leftValue + Math.Clamp((point.Value.x - position.x) / position.width, 0, 1) * (rightValue - leftValue);
			}
			drawn.Add(new Drawn("slider", position, value.ToString("0.00")));
			return value;
		}

		public static void DrawTexture(Rect position, Texture2D image, ScaleMode scaleMode, bool alphaBlend, float imageAspect)
		{
			drawn.Add(new Drawn("texture " + image.name, position, "alpha " + color.a.ToString("0.00")));
		}

		// A click is used up by the first control that holds it, as one mouse event is.
		static Vector3? Take(Rect position)
		{
			Vector3? point = click;
			if (point == null || !position.Contains(point.Value))
			{
				return null;
			}
			click = null;
			return point;
		}
	}
}
