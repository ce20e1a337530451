using UnityEngine;

/// <summary>
/// Empty behaviour with no fields and no logic.
/// </summary>
public class SkillsPlaceholder : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
