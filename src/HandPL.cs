using UnityEngine;

/// <summary>
/// Holds the player's hand container in a static so it can be cleared from Fight.
/// </summary>
public class HandPL : MonoBehaviour
{
    public static Transform parent2;
    public Transform TableAi2;


    // Start is called before the first frame update
    void Start()
    {
        parent2 = TableAi2;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// DestroyImmediate is required because Destroy is deferred until the end of the frame. With
    /// Destroy, childCount would never drop and the loop would never exit. parent2 must have been
    /// set by Start before this is called.
    /// </summary>
    public static void LossPL2()
    {
        while (parent2.transform.childCount > 0)
        {
            DestroyImmediate(parent2.transform.GetChild(0).gameObject);
        }
    }
}
