/*
 * Records a share event under the menu category in analytics.
 */
using UnityEngine;

public static class AndroidUtils {

    public static void Share()
    {

        GoogleAnalytics.instance.LogEvent("menu", "share");
	}
}
