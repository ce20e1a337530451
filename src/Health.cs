using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The statics hold the real health values. The instance fields only mirror them for the inspector
/// and the labels.
/// </summary>
public class Health : MonoBehaviour
{
    public int healthPlayer;
    public int healthAI;
    public static int HealthPlayer;
    public static int HealthAI;
    public Text fpsText1;
    public Text fpsText2;
    public GameObject healthPlaye;
    public GameObject healthA;

    // Start is called before the first frame update
    void Start()
    {
        // Both sides start at 25, the same cap Fight uses for healing and resets.
        HealthPlayer = 25;
        HealthAI = 25;
    }

    // Update is called once per frame
    void Update()
    {
        healthAI = HealthAI;
        healthPlayer = HealthPlayer;
        fpsText1.text = "Ты: " + healthPlayer.ToString();
        fpsText2.text = "АИ: " + healthAI.ToString();
    }
}
