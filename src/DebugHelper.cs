using UnityEngine;

/// <summary>
/// Debug output that only a debug build writes, so a release build stays quiet.
/// </summary>
public static class DebugHelper {
	public static void Log (object message) {
		if (Debug.isDebugBuild) {
			Debug.Log(message);
		}
	}
}
