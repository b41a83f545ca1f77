/*
 * Static store-link settings for rating. iOSVersion strips the "iPhone OS " prefix and parses only
 * the first character, so "iPhone OS 7.1" yields 7. A non-digit yields 0, because TryParse writes
 * 0 on failure.
 */
using UnityEngine;


public class RateSettings
{
	public static string iOSAppId = "YOUR_IOS_APP_ID";

	public static string iOS7AppStoreURLFormat = "itms-apps://itunes.apple.com/app/id";
	public static string iOSAppStoreURLFormat = "itms-apps://itunes.apple.com/WebObjects/MZStore.woa/wa/viewContentsUserReviews?type=Purple+Software&id=";

	public static string AndroidReviewURL = "market://details?id=pl.fenreto.icebucketchallengegame"; 

	public static float iOSVersion {
		get 
		{
			float version = -1f;
			string versionUnparsed = SystemInfo.operatingSystem.Replace("iPhone OS ", string.Empty);
			float.TryParse(versionUnparsed.Substring(0,1), out version);
			return version;
		}
	}
}
