/*
 * Resets the deck state: if the hand has any child, every inactive card under parent is shown
 * again, every card under parent2 is destroyed, and both MenuFoCrds lists end up holding only this
 * object. Start must run first, since BadcktoColoda reads the statics it fills.
 */
using UnityEngine;
using UnityEngine.UI;
using static Fight;

public class BackToCOloda : MonoBehaviour
{ // Start is called before the first frame update
    public static Transform parent;
    public Transform TableAi;
    public static Transform parent2;
    public Transform TableAi2;
    public GameObject hand;
    void Start()
    {
        parent2 = TableAi2;
        parent = TableAi;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void BadcktoColoda()
    {
        foreach (Transform card in parent)
        {
        
            if (hand.transform.childCount>= 1 && !card.gameObject.activeSelf)
            { 
                card.gameObject.SetActive(true);
            }
        }
        
        while (parent2.transform.childCount > 0)
        {
            // DestroyImmediate removes the child at once, so childCount falls on each pass and the
            // loop ends.
            DestroyImmediate(parent2.transform.GetChild(0).gameObject);
        }
        
        
        MenuFoCrds.CardsOfColoda.Clear();
        MenuFoCrds.CardsOfColoda.Add(gameObject);
        
        MenuFoCrds.MenuOfColoda.Clear();
        MenuFoCrds.MenuOfColoda.Add(gameObject);

    }


}
