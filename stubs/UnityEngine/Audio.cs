// Stand-in for the Unity engine: AudioClip, AudioSource and AudioListener; playing prints the clip's name, unless the listener is muted (volume 0).
using System;

namespace UnityEngine
{
	public class AudioClip : Object
	{
		public AudioClip() { }
		public AudioClip(string name) { this.name = name; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public float volume = 1f;
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
			if (AudioListener.volume != 0f) Console.Out.WriteLine("sound " + (clip ? clip.name : "(none)") + (loop ? " (loop)" : ""));
		}

		public void Stop() { isPlaying = false; }

		public void PlayOneShot(AudioClip clip, float volumeScale = 1f)
		{
			if (AudioListener.volume != 0f) Console.Out.WriteLine("sound " + (clip ? clip.name : "(none)"));
		}
	}

	public static class AudioListener
	{
		public static float volume { get; set; } = 1f;
	}
}
