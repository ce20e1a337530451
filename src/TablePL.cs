/*
 * Start stores the assigned transform in a static field; LossPL then destroys its children
 * immediately, removing child 0 until none remain.
 */
using UnityEngine;

public class TablePL : MonoBehaviour
{
    public static Transform parent;
    public Transform TableAi;

    public void Start()
    {
        parent = TableAi;
    }
    public static void LossPL()
    {
        while (parent.transform.childCount > 0)
        {
            DestroyImmediate(parent.transform.GetChild(0).gameObject);
        }
    }
}
