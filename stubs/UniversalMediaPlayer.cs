// Stand-in for Universal Media Player (a video renderer): it keeps the clip's path and state and
// prints what it plays; decoding and drawing are left out. A prepared clip is ready on the next frame.
using System;
using UnityEngine;

public class UniversalMediaPlayer : MonoBehaviour
{
	public string Path;
	int preparedat = -1;

	public bool IsPlaying { get; private set; }

	public bool IsReady { get { return preparedat >= 0 && Time.frameCount > preparedat; } }

	public void Prepare(){
		if (Path != null) {
			preparedat = Time.frameCount;
		}
	}

	public void Play(){
		IsPlaying = true;
		Console.WriteLine ("video plays " + Path);
	}

	public void Pause(){
		IsPlaying = false;
	}

	public void Stop(){
		IsPlaying = false;
		preparedat = -1;
	}
}

// Named only by the scripts' using lines.
namespace MediaPlayer.Events
{
}
