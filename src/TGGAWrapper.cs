/// <summary>
/// Sends the game's analytics events to GameAnalytics as design events.
/// </summary>
public static class TGGAWrapper {
	public static void LogEvent (string eventName) {
		GA.API.Design.NewEvent(eventName);
	}

	public static void LogEvent (string eventName, float value) {
		GA.API.Design.NewEvent(eventName, value);
	}
}
