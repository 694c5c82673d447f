/*
 * Fills a progress bar over time. Halfway through it shows a video ad, and when full it sends a
 * message naming a method to a configured object. The cycle then restarts.
 */
using UnityEngine;
using UnityEngine.UI;

public class BarLoader : MonoBehaviour {

    [Range(0.01f, 5f)]
    [SerializeField]
    private float updateFrequancy = 1f;
    [SerializeField]
    private float maxVal = 100f;

    [SerializeField]
    private Image bar;
    [SerializeField]
    private Image barLoad;

    [SerializeField]
    private GameObject objectForCall;
    [SerializeField]
    private string method;

    private AppodealAutoStart appodeal;

    private float timer;
    private float step;
    private float max_size;

    private PanelsController controller;

    private bool isShowed;

    void Start ()
    {
        appodeal = AppodealAutoStart.GetInstance();
        isShowed = false;
        controller = GameObject.Find("Canvas").GetComponent<PanelsController>();
        max_size = barLoad.rectTransform.rect.width;
        // The bar fills after maxVal seconds. A width of 300 and maxVal 100 give a step of 3, so
        // it is half full at 50 s and full at 100 s.
        step = max_size / maxVal;
        Debug.Log("Size x = " + barLoad.rectTransform.rect.width);
    }
	
	void Update ()
    {
        timer = timer + Time.deltaTime;

        float size = timer * step;

        if( size >= max_size)
        {
            // Resetting isShowed lets the halfway video play again on the next cycle.
            timer = 0;
            isShowed = false;
            if(objectForCall != null)
            {
                Debug.Log("SERVER BUSY!");
                objectForCall.SendMessage(method);
            }
        }
        else if(size >= max_size/2 && !isShowed)
        {
            isShowed = true;
            showVideo();
        }

        // Width offset rises from -max_size toward 0 as the bar fills. On the reset frame it
        // returns to -max_size.
        barLoad.rectTransform.sizeDelta = new Vector2(-max_size + timer * step, 0 );

    }

    public void startBar()
    {
        timer = 0;
        enabled = true;
        // Shows a video at start. Since isShowed is untouched, the halfway video can follow.
        showVideo();
    }
    public void StopBar() { enabled = false; }

    public void showVideo()
    {
        // Skips the ad when no AppodealAutoStart instance was available at Start.
        if(appodeal != null) { appodeal.ShowVideo(); }
    }

}
