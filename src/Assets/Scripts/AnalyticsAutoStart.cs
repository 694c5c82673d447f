/*
 * Sends Google Analytics events from the GoogleAnalytics component on the same object. It logs a
 * start event once, then logs a processed event repeatedly, about every update_Time seconds.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

[RequireComponent(typeof(GoogleAnalytics))]
public class AnalyticsAutoStart : MonoBehaviour
{

    private const string PROCESSED_TITLE = "PROC_TITLE";
    private const string PROCESSED = "PROCESSED";
    private const string START_TITLE = "START_TITLE";
    private const string START = "START";

    private float current_time;

    [SerializeField]
    private float update_Time = 5f;

	void Start ()
    {
        GetComponent<GoogleAnalytics>().LogEvent(START_TITLE, START);

	}

	void Update ()
    {
        // The frame that fires resets the timer without adding its own deltaTime, so each period
        // is slightly longer than update_Time. With 5, events fire a little over 5 seconds apart.
        if(current_time >= update_Time)
        {
            current_time = 0f;
            Debug.Log(PROCESSED);
            SendProcessed();
        }
        else
        {
            current_time += Time.deltaTime;
        }
	}

    private void SendProcessed()
    {
        GetComponent<GoogleAnalytics>().LogEvent(PROCESSED_TITLE, PROCESSED);
    }

}
