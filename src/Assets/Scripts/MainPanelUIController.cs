/*
 * Handles the confirm button on the main panel. It logs an analytics click, checks the login text,
 * and then moves from panel 0 to panel 1. It uses the PanelsController found on a parent object
 * and starts the optional bar loader.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainPanelUIController : MonoBehaviour {
    
    private GoogleAnalytics _analytics;
    [SerializeField]
    private string title = "MainPanel";
    [SerializeField]
    private string action = "Confirmed";

    [SerializeField]
    private BarLoader loader;

    [SerializeField]
    private Text loginField;

	// Use this for initialization
	void Start () {
        _analytics = GoogleAnalytics.instance;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void onConfimClick()
    {

        // Logged before validation, so rejected clicks are counted as well.
        _analytics.LogEvent(title, action);

        if(loginField != null)
        {
            // Entries of two characters or fewer, such as "ab", show the error panel and stop
            // here. "abc" passes and the field is cleared.
            if(loginField.text.Length <= 2)
            {
                GetComponentInParent<PanelsController>().showErrorPanel();
                return;
            }
            else
            {
                loginField.text = string.Empty;
            }
        }
        
        // The panel switch and loader start also run when no login field is assigned.
        GetComponentInParent<PanelsController>().OffPanel(0);
        GetComponentInParent<PanelsController>().OnPanel(1);

        if (loader != null)
        {
            loader.startBar();
        }

    }

}
