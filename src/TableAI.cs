using UnityEngine;

/// <summary>
/// Holds the AI table container in a static so Fight can clear it.
/// </summary>
public class TableAI : MonoBehaviour
{
    public static Transform parent;
    public Transform TableAi;

    // Start is called before the first frame update
    public void Start()
    {
        parent = TableAi;
    }

    public static void LossAi()
    {
        // Uses DestroyImmediate so childCount drops inside the loop, because a deferred Destroy
        // would never let this loop end. parent must have been set by Start.
        while (parent.transform.childCount > 0)
        {
            DestroyImmediate(parent.transform.GetChild(0).gameObject);
        }
    }
}
