// Stand-in for the Google Analytics plug-in: LogEvent prints the event instead of sending it.
using UnityEngine;

public class GoogleAnalytics : MonoBehaviour
{
	public static GoogleAnalytics instance;

	void Awake ()
	{
		instance = this;
	}

	public void LogEvent(string category, string action)
	{
		Debug.Log("Analytics event: " + category + " / " + action);
	}
}
