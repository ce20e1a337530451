using UnityEngine;
using UnityEngine.UI;

public class count : MonoBehaviour
{
	public GameObject hand;
    public Text text2;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
		// Shows the child count of hand out of six, for example "4/6", refreshed every frame.
		text2.text = hand.transform.childCount + "/6";
	}
}
