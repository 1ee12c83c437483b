// Stand-in for the engine's GUI, text, textures, renderers, animation and sound: no drawing and no
// sound, only the state that the scripts set, and a list of the frame's GUI widgets for the host.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class GUI
	{
		public class Widget
		{
			public string kind;
			public Rect rect;
			public string text;

			public override string ToString()
			{
				return kind + " " + rect + " " + text;
			}
		}

		internal static readonly List<Widget> widgets = new List<Widget>();
		static readonly List<Widget> lastFrame = new List<Widget>();
		static string click;
		static string typed;

		// The widgets of the last frame.
		public static IList<Widget> Widgets { get { return lastFrame.AsReadOnly(); } }

		// A button with that text is pressed in the next frame.
		public static void Click(string text) { click = text; }

		// The next text field gets this text.
		public static void Type(string text) { typed = text; }

		internal static void EndFrame()
		{
			lastFrame.Clear();
			lastFrame.AddRange(widgets);
			click = null;
		}

		static void Add(string kind, Rect rect, string text)
		{
			widgets.Add(new Widget { kind = kind, rect = rect, text = text });
		}

		public static void Box(Rect position, string text) { Add("Box", position, text); }
		public static void Label(Rect position, string text, GUIStyle style) { Add("Label", position, text); }
		public static void BeginGroup(Rect position) { Add("BeginGroup", position, ""); }
		public static void EndGroup() { Add("EndGroup", new Rect(), ""); }

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect)
		{
			Add("DrawTexture", position, image ? image.name : "");
		}

		public static bool Button(Rect position, string text)
		{
			Add("Button", position, text);
			if (click != text)
				return false;
			click = null;
			return true;
		}

		public static string TextField(Rect position, string text, int maxLength)
		{
			if (typed != null)
			{
				text = typed.Length > maxLength ? typed.Substring(0, maxLength) : typed;
				typed = null;
			}
			Add("TextField", position, text);
			return text;
		}
	}

	[Serializable]
	public class GUIStyle
	{
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
	}

	[Serializable]
	public class GUIStyleState
	{
		public Color textColor;
	}

	public enum ScaleMode
	{
		StretchToFill
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class AudioClip : Object
	{
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public Color color = new Color(1, 1, 1, 1);
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Rect pixelInset;
		public Color color = new Color(1, 1, 1, 1);
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class Material
	{
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();

		internal override Component Clone()
		{
			Renderer copy = (Renderer) base.Clone();
			copy.material = new Material { color = material.color };
			return copy;
		}
	}

	public static class RenderSettings
	{
		public static float haloStrength;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying;

		public void Play()
		{
			// Nothing is played, so isPlaying stays true from here on; in Unity it turns false
			// when the clip ends.
			isPlaying = true;
		}
	}

	public class AnimationState
	{
		public float speed = 1;
		public int layer;
		internal float length;
		internal bool loop;
		internal bool playing;
		internal float time;
	}

	// Clips play on layers: Play and CrossFade stop only the other clips of the same layer.
	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public void AddClip(string name, float length, bool loop)
		{
			states[name] = new AnimationState { length = length, loop = loop };
		}

		public AnimationState this[string name]
		{
			get
			{
				AnimationState state;
				return states.TryGetValue(name, out state) ? state : null;
			}
		}

		public bool Play(string animation)
		{
			AnimationState state = this[animation];
			if (state == null)
				return false;
			foreach (AnimationState other in states.Values)
				if (other.layer == state.layer)
					other.playing = false;
			state.playing = true;
			state.time = 0;
			return true;
		}

		public void CrossFade(string animation)
		{
			AnimationState state = this[animation];
			// No blending: the clip starts at once and the rest of its layer stops at once, where
			// Unity fades over 0.3 seconds by default.
			if (state != null && !state.playing)
				Play(animation);
		}

		public bool IsPlaying(string name)
		{
			AnimationState state = this[name];
			return state != null && state.playing;
		}

		internal void Advance(float deltaTime)
		{
			foreach (AnimationState state in states.Values)
				if (state.playing && !state.loop)
				{
					state.time += deltaTime * state.speed;
					state.playing = state.time < state.length;
				}
		}

		internal override Component Clone()
		{
			Animation copy = (Animation) base.Clone();
			copy.states = new Dictionary<string, AnimationState>();
			foreach (KeyValuePair<string, AnimationState> pair in states)
				copy.AddClip(pair.Key, pair.Value.length, pair.Value.loop);
			return copy;
		}
	}
}
