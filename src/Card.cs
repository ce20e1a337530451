/*
 * Handles one player card, which can be dragged on the player's turn and is played by entering the
 * collider named "table". Start finds the hand and table objects by name and sets ZoneState to 1.
 * Each Update caps ZoneState at 2 and copies the table's child count into a static that all cards
 * share. A valid play reparents the card to the table and takes its cost from manaraunds. Then,
 * for each set Fight flag among Heilths, MANAS and POWER, it adds the card's Helth, Mana or Power
 * to AllPowerForRound, with extra effects chosen by its bool flags.
 */
using UnityEngine;
using static Fight;

public class Card : MonoBehaviour
{
    public Transform Hand;
    public GameObject HandGameObject;
    public Transform Table;
    /// <summary>
    /// 1 while the card is unplayed and 2 once played; OnTriggerEnter2D needs 1, so a card already
    /// on the table cannot be played a second time.
    /// </summary>
    public int ZoneState;
    public static int countoftablets;
    public GameObject TableGameObject;
    public int cost;
    public bool fermer;
    public bool himick;
    public bool vedyka;
    public bool homyak;
    public bool svin;
    public bool shitov;
    public bool novich;
    public bool ptitss;
    public bool acvolang;
    public bool EarthSpiritEffect;
    public bool SnakeEffect;
    public GameObject SpellEffectOne;
    public GameObject SpellEffectTwo;
    
    public bool IsTaken;
    [SerializeField]
    public int Helth;
    public int Power;
    public int Mana;

    // Start is called before the first frame update
    public void Start()
    {
        ZoneState = 1;
        HandGameObject = GameObject.Find("hand");
        Hand = HandGameObject.transform;

        TableGameObject = GameObject.Find("table");
        Table = TableGameObject.transform;

    }
    
    //взять карту в руку
    public void Take(Transform obj)
    {
        // The card follows the mouse only during the player's turn and while choose is false.
        if (PleyerHod&& !choose)
        {
            transform.position = Input.mousePosition;
        }
    }
    public void Update()
    {
        if (ZoneState >= 2)
        {
            ZoneState = 2;
        }
        countoftablets = Table.transform.childCount;
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        // With five children on the table countoftablets is 5 and the test still passes, so the
        // card becomes the sixth. Example: cost 3 with manaraunds 3 passes and leaves manaraunds
        // at 0.
        if (collision.name == "table" && countoftablets <= 5 && ZoneState == 1 && manaraunds >= cost)
        {
            transform.SetParent(Table.transform);
            ZoneState++;
            manaraunds -= cost;
            if (Heilths == true)
            {
                if (fermer)
                {
                        AllPowerForRound += Helth;
                    // The heal is applied only when the result stays at or below 25, so a player
                    // already at 25 gets none.
                    if (Health.HealthPlayer + 1 <= 25)
                    {
                        Health.HealthPlayer++;
                        SpellEffectOne.SetActive(true);
                    }
                }
                    if (homyak)
                {
                    AllPowerForRound += Helth;
                    // Example: Helth 4 and HealthPlayer 23 give +4 then -2 power and health 25; at
                    // 24 the heal is skipped entirely and the card adds the full 4.
                    if (Health.HealthPlayer + 2 <= 25)
                        {
                            Health.HealthPlayer += 2;
                            AllPowerForRound -= 2;
                        SpellEffectOne.SetActive(true);
                    }
                }
               
                    if (acvolang)
                {
                    AllPowerForRound += Helth;
                    AllPowerForRound += 2;
                    
                        { SpellEffectOne.SetActive(true); }
                }
                else if (!fermer && !homyak)
                {
                    AllPowerForRound += Helth;
                }
               
            }
           
            if (MANAS == true)
            {
                if (himick)
                {
                    manaraunds += 1;
                    AllPowerForRound += Mana;
                    SpellEffectOne.SetActive(true);
                }
                if (EarthSpiritEffect)
                {
                    // Below 15 player health the card costs 3 power and shows the second effect
                    // instead of the first; otherwise it refunds 2 mana.
                    if (Health.HealthPlayer < 15)
                    {
                        SpellEffectTwo.SetActive(true);
                        SpellEffectOne.SetActive(false);
                        AllPowerForRound -=3;
                    }
                    else
                    {
                        manaraunds += 2;
                        SpellEffectTwo.SetActive(false);
                        SpellEffectOne.SetActive(true);
                    }
                   
                }
                if (vedyka)
                {
                    // The 3 health is paid only if health stays at 0 or more; Mana is added either
                    // way.
                    if (Health.HealthPlayer - 3 >= 0)
                    {
                        Health.HealthPlayer -= 3;
                        AIAllStats2 -= 2;
                        SpellEffectOne.SetActive(true);
                    }
                    AllPowerForRound += Mana;
                }
                if (novich)
                {
                AllPowerForRound += 1;
                AllPowerForRound += Mana;
                    SpellEffectOne.SetActive(true);
                }
                else if (!himick && !vedyka)
                {
                    AllPowerForRound += Mana;
                }
                
            }
            if (POWER == true)
            {
                if (ptitss)
                {
                    AllPowerForRound += Power;
                    // Damage to HealthAI is dealt only when it leaves it at 0 or more.
                    if (Health.HealthAI - 1 >= 0)
                    {
                        Health.HealthAI -= 1;
                        SpellEffectOne.SetActive(true);
                    }
                }
                if (SnakeEffect)
                {
                    AllPowerForRound += Power;
                    if (Health.HealthAI -1 >=0)
                    {
                        Health.HealthAI -= 1;
                        SpellEffectOne.SetActive(true);
                    }
                }
                if (svin)
                {
                    AllPowerForRound += Power;
                    if (Health.HealthAI - 1 >= 0)
                    {
                        Health.HealthAI -= 1;
                        SpellEffectOne.SetActive(true);
                    }
                    if (Health.HealthPlayer + 1 <= 25)
                    {
                        Health.HealthPlayer++;
                    }
                }
                if (shitov)
                {
                    AllPowerForRound += Power;
                    // Example: Power 5 and HealthPlayer 20 give 5 - 3 = +2 power and health 22; at
                    // 24 or 25 both the heal and the penalty are skipped.
                    if (Health.HealthPlayer + 2 <= 25)
                        {
                            Health.HealthPlayer += 2;
                            SpellEffectOne.SetActive(true);
                        AllPowerForRound -= 3;
                    }
                }
                else if (!ptitss && !SnakeEffect && !svin)
                {
                    AllPowerForRound += Power;
                }
            }
            
            
        }
    }
}
