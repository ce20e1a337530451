using UnityEngine;
using static Fight;

public class Buy : MonoBehaviour
{ // Start is called before the first frame update
    
    public int pruse;
    public GameObject Pryse;
    void Start()
    {
    }
    public void PurchaseCard() 
    {
        // A purchase happens only when the coins cover the price; otherwise nothing changes.
        if (Coinss >= pruse)
        {
            Coinss -= pruse;
            TakeTheCard.buying2 = true;
        }
      


    }
    // Update is called once per frame
    void Update()
    {
        // Hides the price object whenever buying2 differs from whether the price is zero.
        if (TakeTheCard.buying2 != (pruse==0 ))
        {
            Pryse.SetActive(false);
        }
        
    }
    
}
