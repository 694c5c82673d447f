/*
 * Quits the application once delay seconds of frame time have passed.
 */
using UnityEngine;

public class DropAppScript : MonoBehaviour {

    [SerializeField]
    private float delay;
    private float timer;

	void Start () {
	}
	
	void Update () {

        if(timer < delay)
        {
            timer += Time.deltaTime;
        }
        else
        {
            // With a delay of zero or less, this runs on the first Update.
            Application.Quit();
        }

	}
}
