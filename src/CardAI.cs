using UnityEngine;

/// <summary>
/// Holds an opponent card's stats and has no behaviour of its own.
/// </summary>
public class CardAI : MonoBehaviour
{
    [SerializeField]
    public  int Helth;
    public int Power;
    public int Mana;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
