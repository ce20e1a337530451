/*
 * Watches a slider that starts at 4. When its value moves, it stores the value in static i and
 * sets Change, which Settings handles and clears.
 */
using UnityEngine;
using UnityEngine.UI;

public class SLIDER : MonoBehaviour
{
    public Slider slider;
    public static float i;
    public float max;
    public float maxold;
    public static bool Change;

    public void Start()
    {
        max = 4;
        slider.value = 4;
        Change = false;
    }
    public void Update()
    {
        maxold = max;
        if (slider.value != max)
        {
            max = slider.value;
            i = slider.value;
            Change = true;
        }
        
    }
}
