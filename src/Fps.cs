/*
 * Shows a frame rate taken from the last frame alone; FpsCounters switches the counter object on
 * or off on each call.
 */
using UnityEngine;
using UnityEngine.UI;

public class Fps : MonoBehaviour
{
    public float fps;
    public Text fpsText;
    public GameObject FPScounter;

    void Update()
    {
        // Example: a deltaTime of 0.02 gives 50.
        fps = (1 / Time.deltaTime);
        fpsText.text = "FPS: " + ((int)fps).ToString();
        
    }
    public void FpsCounters()
    {
        if (FPScounter.activeSelf)
        {
            FPScounter.SetActive(false);
        }
        else
        {
            FPScounter.SetActive(true);
        }
    }

}
