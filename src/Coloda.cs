/*
 * Draws a card into the player's hand when clicked. Update rolls a slot from 1 to 6 and records
 * how many cards the hand holds. OnClick runs only on the player's turn, with choose false, fewer
 * than six cards in hand and PlayedCount at most 2. It reads the rolled slot of
 * MenuFoCrds.CardsOfColoda and instantiates, as a child of Hand, the card prefab paired with
 * whichever preview object sits there. Each successful draw increments PlayedCount.
 */
using UnityEngine;
using UnityEngine.UI;

public class Coloda : MonoBehaviour
{
    // Start is called before the first frame update
    public Transform Hand;
    /// <summary>
    /// Static, so every Coloda reads the same value; it is refreshed only in Update, so a card
    /// drawn this frame counts from the next frame on.
    /// </summary>
    public static int countofcards;
    public int RandomIndex;
    /// <summary>
    /// Counts draws: Start sets it to 1 and OnClick accepts values up to 2, so two draws succeed (1
    /// to 2, then 2 to 3) before clicks are refused; only Start in this class sets it back.
    /// </summary>
    public static int PlayedCount;
    [SerializeField]
    public GameObject CardPreOne;
    public GameObject CardOne;
    public GameObject CardPreTwo;
    public GameObject CardTwo;
    public GameObject CardPreThree;
    public GameObject CardThree;
    public GameObject CardPreFor;
    public GameObject CardFor;
    public GameObject CardPreFive;
    public GameObject CardFive;
    public GameObject CardPreSix;
    public GameObject CardSix;

    public GameObject CardPreSeven;
    public GameObject CardSeven;
    public GameObject CardPreSeven1;
    public GameObject CardSeven1;
    public GameObject CardPreSeven2;
    public GameObject CardSeven2;
    public GameObject CardPreSeven3;
    public GameObject CardSeven3;
    public GameObject CardPreSeven4;
    public GameObject CardSeven4;

  
    public void Start()
    {
     
            PlayedCount = 1;
    }
    public void Update()
    {
        // A new index from 1 to 6 is rolled every frame, since the integer Random.Range excludes
        // the upper bound. Index 0 holds the menu object, the six chosen cards follow it.
        RandomIndex = Random.Range(1, 7);
        countofcards = Hand.transform.childCount;
    }
    public void OnClick()
    { 
        // With five cards in hand a draw still runs and makes six. CardsOfColoda needs at least
        // seven entries, since slot 6 can be rolled; a shorter list makes the indexer throw
        // ArgumentOutOfRangeException.
        if (countofcards < 6 && Fight.PleyerHod == true && Fight.choose == false && PlayedCount <= 2)
        {
            // The chain tries the eleven preview objects in order and draws for the first match;
            // GameObject == compares object identity.
            if (MenuFoCrds.CardsOfColoda[RandomIndex] == CardPreOne)
            {
                // Passing Hand as parent makes the clone a child of Hand, which is what
                // countofcards counts.
                Instantiate(CardOne, Hand.transform);
                PlayedCount++;
            }
            else
            {
                if (MenuFoCrds.CardsOfColoda[RandomIndex] == CardPreTwo)
                {
                    Instantiate(CardTwo, Hand.transform);
                    PlayedCount++;
                }
                else
                {
                    if (MenuFoCrds.CardsOfColoda[RandomIndex] == CardPreThree)
                    {
                        Instantiate(CardThree, Hand.transform);
                        PlayedCount++;
                    }
                    else
                    {
                        if (MenuFoCrds.CardsOfColoda[RandomIndex] == CardPreFor)
                        {
                            Instantiate(CardFor, Hand.transform);
                            PlayedCount++;
                        }
                        else
                        {
                            if (MenuFoCrds.CardsOfColoda[RandomIndex] == CardPreFive)
                            {
                                Instantiate(CardFive, Hand.transform);
                                PlayedCount++;
                            }
                            else
                            {
                                if (MenuFoCrds.CardsOfColoda[RandomIndex] == CardPreSix)
                                {
                                    Instantiate(CardSix, Hand.transform);
                                    PlayedCount++;
                                }
                                else
                                {
                                    if (MenuFoCrds.CardsOfColoda[RandomIndex] == CardPreSeven)
                                    {
                                        Instantiate(CardSeven, Hand.transform);
                                        PlayedCount++;
                                    }
                                    else
                                    {
                                        if (MenuFoCrds.CardsOfColoda[RandomIndex] == CardPreSeven1)
                                        {
                                            Instantiate(CardSeven1, Hand.transform);
                                            PlayedCount++;
                                        }
                                        else
                                        {
                                            if (MenuFoCrds.CardsOfColoda[RandomIndex] == CardPreSeven2)
                                            {
                                                Instantiate(CardSeven2, Hand.transform);
                                                PlayedCount++;
                                            }
                                            else
                                            {
                                                if (MenuFoCrds.CardsOfColoda[RandomIndex] == CardPreSeven3)
                                                {
                                                    Instantiate(CardSeven3, Hand.transform);
                                                    PlayedCount++;
                                                }
                                                else
                                                {
                                                    // If the slot holds none of the eleven previews,
                                                    // nothing is instantiated and PlayedCount is
                                                    // unchanged, so the click draws nothing and costs no
                                                    // draw.
                                                    if (MenuFoCrds.CardsOfColoda[RandomIndex] == CardPreSeven4)
                                                    {
                                                        Instantiate(CardSeven4, Hand.transform);
                                                        PlayedCount++;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }

}
