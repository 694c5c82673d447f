/*
 * Writes a debug message when DropApp is called.
 */
using UnityEngine;

public class Drop : MonoBehaviour {

    public void DropApp()
    {
        Debug.Log("Dropped");
    }
}
