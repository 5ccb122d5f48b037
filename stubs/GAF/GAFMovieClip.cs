// Stand-in for the GAF animation plug-in: a clip of named frame sequences that plays on the game clock and fires frame triggers.
using System.Collections.Generic;
using UnityEngine;

namespace GAF
{
	/// <summary>Playback settings of a clip.</summary>
	public class GAFClipSettings
	{
		public int targetFPS = 30;
	}
}

namespace GAF.Assets
{
	/// <summary>A named run of frames of the clip's animation asset.</summary>
	public class GAFSequence
	{
		public string name;
		public uint firstFrame;
		public uint lastFrame;
	}
}

namespace GAF.Events
{
	/// <summary>A method sent to a target object when playback reaches a frame.</summary>
	public class GAFFrameTrigger
	{
		public GameObject target;
		public uint frame;
		public string methodName;
	}
}

namespace GAF.Core
{
	using GAF.Assets;
	using GAF.Events;

	public class GAFMovieClip : MonoBehaviour
	{
		public GAFClipSettings settings = new GAFClipSettings();
		public uint currentFrameNumber = 1;

		List<GAFSequence> sequences = new List<GAFSequence>();
		List<GAFFrameTrigger> triggers = new List<GAFFrameTrigger>();
		GAFSequence sequence; // null: the whole timeline
		bool playing;
		bool looping;
		float elapsed;
		int jumps; // bumped by every jump or stop, so a trigger that changes playback ends the current step

		/// <summary>Host: a named sequence of the clip's animation asset.</summary>
		public void addSequence(string name, int firstFrame, int lastFrame)
		{
			sequences.Add(new GAFSequence { name = name, firstFrame = (uint)firstFrame, lastFrame = (uint)lastFrame });
		}

		uint firstFrame { get { return sequence != null ? sequence.firstFrame : 1; } }

		uint lastFrame
		{
			get
			{
				if (sequence != null) return sequence.lastFrame;
				uint last = 1;
				foreach (GAFSequence s in sequences) if (s.lastFrame > last) last = s.lastFrame;
				return last;
			}
		}

		/// <summary>Jumps to the first frame of the named sequence and plays it.</summary>
		public void gotoAnimationByName(string name, bool loop)
		{
			sequence = sequences.Find(s => s.name == name);
			looping = loop;
			currentFrameNumber = firstFrame;
			elapsed = 0f;
			playing = true;
			jumps++;
		}

		/// <summary>Plays on from the current frame (from the start again once a one-shot has ended).</summary>
		public void play()
		{
			if (!looping && currentFrameNumber >= lastFrame) currentFrameNumber = firstFrame;
			playing = true;
		}

		/// <summary>Stops and rewinds to the first frame of the current sequence.</summary>
		public void stop()
		{
			playing = false;
			currentFrameNumber = firstFrame;
			elapsed = 0f;
			jumps++;
		}

		public void setFrameTriggerAnim(GameObject target, int frame, string methodName)
		{
			triggers.Add(new GAFFrameTrigger { target = target, frame = (uint)frame, methodName = methodName });
		}

		public void clearAllTriggeredAnimSet()
		{
			triggers.Clear();
		}

		void Update()
		{
			if (!playing) return;
			elapsed += Time.deltaTime;
			float step = 1f / settings.targetFPS;
			while (playing && elapsed >= step)
			{
				elapsed -= step;
				if (currentFrameNumber >= lastFrame)
				{
					if (!looping)
					{
						playing = false;
						break;
					}
					currentFrameNumber = firstFrame;
				}
				else currentFrameNumber++;

				int jumpsBefore = jumps;
				foreach (GAFFrameTrigger t in triggers.ToArray())
				{
					if (t.frame != currentFrameNumber) continue;
					t.target.SendMessage(t.methodName);
					if (jumps != jumpsBefore) break;
				}
			}
		}
	}
}
