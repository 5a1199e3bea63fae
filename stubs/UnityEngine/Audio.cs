// Stand-in for the Unity engine's audio, legacy animation and renderers (AudioSource, Animation, Renderer, Material, LineRenderer, TextMesh): state only, and clip events; see README.
using System;
using System.Collections.Generic;

// The tests read what a source is playing, as a player hears it.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]

namespace UnityEngine
{
	/// <summary>A blank clip: only the length the view gives it.</summary>
	public class AudioClip : Object
	{
		public float length { get; internal set; }
	}

	/// <summary>Keeps what would be playing; no sound.</summary>
	public class AudioSource : Behaviour
	{
		[NonSerialized] internal bool isPlayingNow;
		public AudioClip clip { get; set; }
		public bool loop { get; set; }
		public float volume { get; set; } = 1f;
		public void Play() { isPlayingNow = true; }
		public void Stop() { isPlayingNow = false; }
	}

	/// <summary>A clip's event: at its time in the clip, the function is sent to the object's scripts.</summary>
	[Serializable]
	internal class ClipEvent
	{
		internal float time;
		internal string function;
	}

	/// <summary>A legacy animation clip's state; the view lists the clips with their names, lengths and events.</summary>
	[Serializable]
	public class AnimationState
	{
		internal string name;
		internal List<ClipEvent> events = new List<ClipEvent>();
		[NonSerialized] internal float time;
		public float length { get; internal set; }
		public AnimationBlendMode blendMode { get; set; }
		public bool enabled { get; set; }
		public float normalizedTime { get; set; }
		public float weight { get; set; } = 1f;
		public WrapMode wrapMode { get; set; }
	}

	/// <summary>Legacy Animation, state only: Play marks the named clip as the playing one (unknown names are ignored) and its events follow.</summary>
	public class Animation : Behaviour
	{
		internal List<AnimationState> clips = new List<AnimationState>();
		[NonSerialized] internal AnimationState playing;

		public AnimationState this[string name] { get { return clips.Find(c => c.name == name); } }

		public bool Play(string animation) { return Play(animation, AnimationPlayMode.Stop); }
		public bool Play(string animation, AnimationPlayMode mode)
		{
			var s = this[animation];
			if (s == null) return false;
			if (mode != AnimationPlayMode.Mix) foreach (var c in clips) c.enabled = false;
			s.enabled = true;
			s.normalizedTime = 0;
			s.time = 0;
			playing = s;
			return true;
		}

		/// <summary>The frame's time passes on the playing clip, which sends the events it reaches.</summary>
		internal void Advance(float deltaTime)
		{
			var s = playing;
			if (s == null || !s.enabled || !enabled) return;
			float from = s.time;
			s.time += deltaTime;
			foreach (var e in s.events)
				if (e.time > from && e.time <= s.time) gameObject.SendMessage(e.function, SendMessageOptions.DontRequireReceiver);
		}
	}

	public class Material : Object
	{
		public Color color { get; set; } = new Color(1, 1, 1, 1);
	}

	public class Renderer : Component
	{
		Material mat;
		[NonSerialized] bool ownMaterial;
		public bool enabled { set { } }
		/// <summary>As in Unity, the first read gives this renderer its own copy of the material.</summary>
		public Material material
		{
			get
			{
				if (!ownMaterial)
				{
					var m = new Material();
					if (mat != null) { m.color = mat.color; m.name = mat.name; }
					mat = m; ownMaterial = true;
				}
				return mat;
			}
		}
	}

	public class LineRenderer : Renderer
	{
		public void SetPosition(int index, Vector3 position) { }
		public void SetColors(Color start, Color end) { }
	}

	public class TextMesh : Component
	{
		public string text { get; set; } = "";
	}

	public enum WrapMode { Once = 1 }
	public enum AnimationBlendMode { Blend = 0 }
	public enum AnimationPlayMode { Stop = 0, Mix = 2 }
}
