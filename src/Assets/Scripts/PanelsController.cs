/*
 * Turns panels on and off by their index in the serialized array. The separate error panel can
 * only be turned on.
 */
using UnityEngine;

public class PanelsController : MonoBehaviour {

    [SerializeField]
    private GameObject[] panels;
    [SerializeField]
    private GameObject errorPanel;

    public void OffPanel(int index)
    {
        panels[index].SetActive(false);
    }

    public void OnPanel(int index)
    {
        panels[index].SetActive(true);
    }

    public void showErrorPanel()
    {
        errorPanel.SetActive(true);
    }

}
