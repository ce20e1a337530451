using UnityEngine;

public class StartButtonToggle : MonoBehaviour
{
    public GameObject STARTS;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // The start button is shown only while MenuFoCrds.lenOfList is exactly 7, and it is
        // rechecked every frame.
        if(MenuFoCrds.lenOfList == 7)
        {
            STARTS.SetActive(true);
        } else
        {
            STARTS.SetActive(false);
        }
    }
}
