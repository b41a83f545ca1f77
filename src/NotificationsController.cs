/*
 * Schedules Android reminder notifications when the scene starts, using a seconds-since-1970 stamp
 * kept in PlayerPrefs under LastPlayed. On the first run it stores the stamp and queues one
 * reminder for each delay in the table. On later runs it queues a single one-day reminder, and
 * moves the stamp to now, only once a full day has passed. Any exception ends up as an analytics
 * error event.
 */
using System;
using UnityEngine;

public class NotificationsController : MonoBehaviour
{
	const string prefsLastPlayed = "LastPlayed";
	
	// Use this for initialization
	void Start ()
	{
		try
		{
			string text = "Beat your last score!";
			string title = "Icetris";
			// Delays of 1, 7, 15, 30, 60 and 90 days in seconds, where one day is 86400.
			int[] seconds = { 
				1  * 24 * 60 * 60, 
				7  * 24 * 60 * 60, 
				15 * 24 * 60 * 60,
				30 * 24 * 60 * 60, 
				60 * 24 * 60 * 60, 
				90 * 24 * 60 * 60 
			};
			
			
			if (PlayerPrefs.HasKey(prefsLastPlayed))
			{
				// Sprawdz opoznienie
				
				int lastPlayed = PlayerPrefs.GetInt(prefsLastPlayed);
				// Example: stored 1000000 and now 1086400 give 86400 >= 86400, so a reminder is
				// queued one day out.
				if (CurrentTimeStamp - lastPlayed >= seconds[0])
				{
					PlayerPrefs.SetInt(prefsLastPlayed, CurrentTimeStamp);

					CreateNotification(text, title, "Friendly reminder: let's play Icetris now!", seconds[0]);

				}
			}
			else
			{
				PlayerPrefs.SetInt(prefsLastPlayed, CurrentTimeStamp);

				for (var i = 0; i < seconds.Length; i++)
				{
					CreateNotification(text, title, "Friendly reminder: you didn't play Icetris for a while.", seconds[i]);
				}
			}
			
			PlayerPrefs.Save();
		}
		catch (Exception e)
		{
			GA.API.Error.NewEvent(GA_Error.SeverityType.error, e.Message);
		}
	}
	
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	private int CurrentTimeStamp
	{
		get
		{
			// Convert.ToInt32 throws OverflowException once the seconds exceed Int32.MaxValue, and
			// the catch in Start receives it.
			long span = DateTime.UtcNow.Ticks - DateTime.Parse("01/01/1970 00:00:00").Ticks;
			return Convert.ToInt32(span / TimeSpan.TicksPerSecond);
		}
	}
	
	private void CreateNotification(string text, string title, string label, int time)
	{
		using (AndroidJavaObject myPlugin = new AndroidJavaObject("com.zeljkosassets.notifications.Notifier"))
		{
			myPlugin.CallStatic("sendNotification", new object [4] {text, title, label, time});
		}
	}

}
