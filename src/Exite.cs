using UnityEngine;

public class Exite : MonoBehaviour
{
    // Start is called before the first frame update
    public void Exit ()
    {
        // Application.Quit closes only a built player; it does nothing when run in the Unity
        // editor.
        Application.Quit();
    }
}
