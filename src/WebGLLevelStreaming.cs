/*
 * Static pass-throughs to Unity's checks on whether a streamed level can load and how far its
 * streaming has got.
 */
using UnityEngine;


public class WebGLLevelStreaming {

	public static bool CanStreamedLevelBeLoaded(int levelIndex) {
		return Application.CanStreamedLevelBeLoaded (levelIndex);
	}

	public static float GetStreamProgressForLevel(int levelIndex) {
		return Application.GetStreamProgressForLevel (levelIndex);

	}
}
