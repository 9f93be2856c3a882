// Stand-in for the missing phone game framework's sound device and analytics: the sound
// player keeps its state (track, volume, mute per channel) and plays nothing; analytics does nothing.
using System.Collections.Generic;

namespace bririlin.unity.util
{
	public class SoundPlayer
	{
		class Channel
		{
			public int track = -1;
			public int volume = 255;
			public bool mute;
		}

		static readonly SoundPlayer instance = new SoundPlayer();

		readonly Dictionary<int, Channel> channels = new Dictionary<int, Channel>();

		public static SoundPlayer GetInstance()
		{
			return instance;
		}

		Channel Get(int ch)
		{
			Channel c;
			if (!channels.TryGetValue(ch, out c))
				channels[ch] = c = new Channel();
			return c;
		}

		// Volume 0-255 (the game uses channel 0 for music, 1 for effects).
		public void SetVolume(int ch, int volume)
		{
			Get(ch).volume = volume;
		}

		public int GetVolume(int ch)
		{
			return Get(ch).volume;
		}

		public void SetMute(int ch, bool mute)
		{
			Get(ch).mute = mute;
		}

		// Starts track on ch, replacing what played there. loop: the device would repeat it.
		public void Play(int ch, int track, bool loop)
		{
			Get(ch).track = track;
		}

		public void Stop(int ch)
		{
			Get(ch).track = -1;
		}

		// The track playing on ch, or -1.
		public int GetTrack(int ch)
		{
			return Get(ch).track;
		}
	}

	public static class TalkingDataGA
	{
		// Tells the analytics service the game quits; there is none here.
		public static void DoSDKCallQuit()
		{
		}
	}
}
