/*
 * Runs one battle of a card game against a computer opponent and carries the coin balance and
 * trophy count between sessions through PlayerPrefs. Update copies static state into the UI text,
 * counts down the turn timer while the table is shown and no choice is pending, and hands the turn
 * to the AI through GameStart once the timer runs out. AiHods adds up to four random AI card stats
 * until their total reaches the player's round total, turns the difference into damage on the
 * static Health values, and reopens the choice panel. The handlers helth, Power and Mana set a
 * static flag, close that panel and restart the timer. Victory and defeat both reset health, mana,
 * tables and flags.
 */
using UnityEngine;
using UnityEngine.UI;

public class Fight : MonoBehaviour
{
    public Transform HandAI;
    /// <summary>
    /// Instance copy of the static manaraunds, refreshed every frame so that costText can show it.
    /// </summary>
    public int manaraund;
    public static int manaraunds;
    public Text costText;
    /// <summary>
    /// Child count of HandAI, refreshed every frame; AiHods only plays cards while it is below 6.
    /// </summary>
    public static int countofcards;
    /// <summary>
    /// Rerolled every frame and reassigned again inside AiHods for each card drawn, so it always
    /// stays within 0..5.
    /// </summary>
    public int cardIndex;
    /// <summary>
    /// Selects which card stat AiHods adds up: 1 sums Helth, 2 sums Power, 3 sums Mana.
    /// </summary>
    public int actionType;
    public int AIAllStats;
    /// <summary>
    /// Running total of the stats of the cards the AI drew this round; it is set back to 0 whenever
    /// a round is resolved.
    /// </summary>
    public static int AIAllStats2;
    public int Wins;
    public Text WinsText;
    public Text WinsText2;
    public Text WinsText3;
    /// <summary>
    /// Update overwrites this from the static Coinss every frame, so any change to the balance must
    /// be written to Coinss, as Buy1 and Buy2 do.
    /// </summary>
    public int Coins;
    public Text coinsText;
    public Text coinsText2;
    public static int Coinss;
    public GameObject SceneBack;
    public GameObject SceneThis;
    public GameObject Cardts2;
    public GameObject Cardts23;
    public GameObject Cardts3;
    public GameObject Cardts33;
    public Transform Tablets;
    public Transform TabletAI;
    public GameObject Card1;
    public GameObject Card2;
    public GameObject Card3;
    public GameObject Card4;
    public GameObject Card5;
    public GameObject Card6;
    public GameObject Proeb;
    public bool IsTaken;
    public bool End;
    public GameObject gameObjectg;
    private Animation animg;
    public GameObject gameObjects;
    private Animation anim;
    public static bool Heilths;
    public static bool POWER;
    public static bool MANAS;
    public static bool PleyerHod;
    public static bool choose;
    public static bool Aihod;

    public int Res;



    /// <summary>
    /// Seconds left in the player's turn. It is reset to 30 by each choice handler, by GameStart
    /// and when the game ends.
    /// </summary>
    public float Timer = 30;
    public Text info;
    public Text infoAI;
    public Text time;
    /// <summary>
    /// Choose and Table are refreshed every frame from Chooses and Tables; helth, Power, Mana and
    /// AiHods use Choose, so they rely on at least one Update having run first.
    /// </summary>
    public static GameObject Choose;
    public static GameObject Table;
    public GameObject Chooses;
    public GameObject Tables;
    public GameObject EndPanel;
    public int Coins2;
    /// <summary>
    /// Copy of Timer taken before that frame's decrement, so GameStart fires one frame after Timer
    /// drops to zero or below.
    /// </summary>
    public static float TimerAi;
    /// <summary>
    /// Coins added to Coinss when the AI's health reaches zero; the same value is shown in
    /// coinsText2.
    /// </summary>
    public static int Add = 5;
    /// <summary>
    /// The player's total for the round, which AiHods tries to reach with AI cards; it is set to 0
    /// after every AI turn.
    /// </summary>
    public static int AllPowerForRound = 0;
    public GameObject gameObjectB;
    private Animation animSS;
    /// <summary>
    /// healChance is 0 or 1 and healAmount is 1 or 2; both are rerolled at the end of each Update.
    /// </summary>
    public int healChance;
    public int healAmount;



    /// <summary>
    /// Spends 5 coins to show Cardts2 in place of Cardts23. Writing Coinss stops Update from
    /// restoring the old balance on the next frame: 12 coins become 7 in both fields, while 4 coins
    /// buy nothing.
    /// </summary>
    public void Buy1()
    {
        if(Coins >= 5)
        {
            Cardts2.SetActive(true);
            Cardts23.SetActive(false);
            Coins -= 5;
            Coinss = Coins;
        }
    }
    /// <summary>
    /// Same purchase as Buy1, showing Cardts3 in place of Cardts33.
    /// </summary>
    public void Buy2()
    {
        if (Coins >= 5)
        {
            Cardts3.SetActive(true);
            Cardts33.SetActive(false);
            Coins -= 5;
            Coinss = Coins;
        }
    }

    /// <summary>
    /// Caches the Animation components, starts in the player's turn with the choice still pending,
    /// sets mana to 5, and restores the saved coins and wins.
    /// </summary>
    void Start()
    {
        animg = gameObjectg.GetComponent<Animation>();
        animSS = gameObjectB.GetComponent<Animation>();
        Wins = 0;
        PleyerHod = true;
        choose = true;
        time.text = Timer.ToString();
        Aihod = false;
        // Static fields keep their values while the application runs, so Start resets Add,
        // manaraunds and the turn flags explicitly.
        Add = 5;
        anim = gameObjects.GetComponent<Animation>();
       

        manaraunds = 5;

        // The saved balance goes into Coinss, which Update then copies into Coins; with no saved
        // key the balance starts at 0. The key is deleted here, but Update saves it again every
        // frame.
        if(PlayerPrefs.HasKey("Coins"))
        {
            Coins2 = PlayerPrefs.GetInt("Coins");
            PlayerPrefs.DeleteKey("Coins");
        }
        else
        {
            Coins2 = 0;
        }
        Coinss = Coins2;

        if (PlayerPrefs.HasKey("Wins"))
        {
            // Without a saved key, Wins stays at the 0 set above.
            Wins = PlayerPrefs.GetInt("Wins");
        }


    }

    // Update is called once per frame
    #region каунт
    void Update()
    {
        manaraund = manaraunds;
        AIAllStats = AIAllStats2;

        PlayerPrefs.SetInt("Coins",Coins);
        PlayerPrefs.Save();


        PlayerPrefs.SetInt("Wins", Wins);
        PlayerPrefs.Save();

        Coins = Coinss;



        // Random.Range with ints excludes the upper bound. cardIndex is 0..5, matching the six AI
        // cards, and actionType is 1, 2 or 3.
        cardIndex = Random.Range(0, 6);
        actionType = Random.Range(1, 4);

        countofcards = HandAI.transform.childCount; // получаем количетсво детей

        // These six prefabs are added on the first frame only. AiHods reads indices 0..5, which
        // hold Card1..Card6 in order.
        if (MenuFoCrds.CardsOfColodaAI.Count == 0)
        {
            MenuFoCrds.CardsOfColodaAI.Add(Card1);
            MenuFoCrds.CardsOfColodaAI.Add(Card2);
            MenuFoCrds.CardsOfColodaAI.Add(Card3);
            MenuFoCrds.CardsOfColodaAI.Add(Card4);
            MenuFoCrds.CardsOfColodaAI.Add(Card5);
            MenuFoCrds.CardsOfColodaAI.Add(Card6);
        }

        // These static copies are what the handlers and AiHods read.
        Choose = Chooses;

        Table = Tables;

        TimerAi = Timer;

        // The timer only runs once the player has picked an action (choose false). Start and
        // AiHods set choose to true, so the timer holds at its value until the next choice.
        if (Table.activeSelf)
        {
            if (choose == false)
            {
                Timer -= Time.deltaTime;
                time.text = Mathf.Round(Timer).ToString();
            }
        }

        // When the player's time runs out, the AI takes its turn.
        if (TimerAi <= 0)
        {
            GameStart();
        }

        infoAI.text = "Общая сила карт AI:" + AIAllStats2.ToString();
        costText.text = manaraund.ToString();
        info.text = "Общая сила карт:" + AllPowerForRound.ToString();
        coinsText.text = Coins.ToString();
        WinsText.text = "Кубков за победу: 10";
        WinsText2.text = Wins.ToString();
        WinsText3.text = "Вы проиграли. В случае, если у вас было больше 5 кубков, вам сняли 5 кубков. В противном случае, вы остались при своих 0 кубков.";
        coinsText2.text = "Койнов добыто за бой: " + Add.ToString();
        // Checked every frame. On defeat, both health values go back to 25, both tables and the
        // player's hand are cleared, the defeat animations play, and mana and choice flags are
        // reset.
        if (Health.HealthPlayer <= 0)
        {
            Timer = 30;
            SceneBack.SetActive(true);
            SceneThis.SetActive(false);      
            Aihod = false;
            PleyerHod = false;
            choose = true;
            Health.HealthAI = 25;
            Health.HealthPlayer = 25;
            TablePL.LossPL();
            TableAI.LossAi();
            HandPL.LossPL2();
            // Five trophies are taken only when more than five remain: 7 becomes 2, while 5 stays
            // 5 and 3 stays 3.
            if (Wins - 5 > 0)
            {
                Wins = Wins - 5;
            }
            Proeb.SetActive(true);
            animSS.Play("end");
            animg.Play("Cubock");
            Heilths = false;
            POWER = false;
            MANAS = false;
            manaraunds = 5;
        }

        // A GameStart called earlier in this Update has already run AiHods with the values rolled
        // on the previous frame.
        healChance = Random.Range(0, 2);
        healAmount = Random.Range(1, 3);

    }
    #endregion каунт методы

    #region AI
    /// <summary>
    /// Plays the AI's turn. While HandAI holds fewer than 6 cards, the AI may heal, then adds a
    /// random card's stat to AIAllStats2 and keeps drawing, up to four cards, while the total stays
    /// below AllPowerForRound. The loser's static health drops by the difference; equal totals are
    /// a draw. Every outcome clears both tables and zeroes both totals. Afterwards the turn goes
    /// back to the player, the flags are cleared, the choice panel opens, and an AI health of zero
    /// or less ends the game as a victory.
    /// </summary>
    public void AiHods()
        {

 // With 6 or more cards in HandAI, no card is counted and no damage is dealt, but the code after
 // this block still clears AllPowerForRound and returns the turn to the player.
 if(countofcards < 6)
        {

            // The AI heals only if the heal cannot take it above 25. With HealthAI at 24 and
            // healAmount 2 the total would be 26, so there is no heal even when healChance is 1.
            if (Health.HealthAI + healAmount <= 25)
            {
                if (healChance == 1)
                {
                    Health.HealthAI = Health.HealthAI + healAmount;
                }
            }

            if (actionType == 1)
            {

                if(countofcards >= 0)
                {
                    Debug.Log("хп");
                    // Random.Range reassigns cardIndex inside the index expression, so the
                    // Instantiate that follows shows the same card whose stat was just added.
                    AIAllStats2 = AIAllStats2 + (MenuFoCrds.CardsOfColodaAI[cardIndex = Random.Range(0, 6)].GetComponent<CardAI>().Helth);

                    // While the AI is still behind, each deeper level shows the card just counted
                    // and counts one more.
                    if (AIAllStats2 < AllPowerForRound)
                    {
                        Instantiate(MenuFoCrds.CardsOfColodaAI[cardIndex], HandAI.transform);
                        AIAllStats2 = AIAllStats2 + (MenuFoCrds.CardsOfColodaAI[cardIndex = Random.Range(0, 6)].GetComponent<CardAI>().Helth);

                        if (AIAllStats2 < AllPowerForRound)
                        {
                            Instantiate(MenuFoCrds.CardsOfColodaAI[cardIndex], HandAI.transform);
                            AIAllStats2 = AIAllStats2 + (MenuFoCrds.CardsOfColodaAI[cardIndex = Random.Range(0, 6)].GetComponent<CardAI>().Helth);

                            if (AIAllStats2 < AllPowerForRound)
                            {
                                Instantiate(MenuFoCrds.CardsOfColodaAI[cardIndex], HandAI.transform);
                                AIAllStats2 = AIAllStats2 + (MenuFoCrds.CardsOfColodaAI[cardIndex = Random.Range(0, 6)].GetComponent<CardAI>().Helth);

                                // After the fourth card the result is final and all three outcomes
                                // are checked. Each outcome zeroes both totals, so the checks that
                                // follow it are false.
                                if (AIAllStats2 == AllPowerForRound)
                                {
                                    Debug.Log("Ничья");
                                    TablePL.LossPL();
                                    TableAI.LossAi();
                                    AllPowerForRound = 0;
                                    AIAllStats2 = 0;
 
                                }

                                if (AIAllStats2 > AllPowerForRound)
                                {
                                    Debug.Log("Ботик вин");
                                    TablePL.LossPL();
                                    TableAI.LossAi();
                                    // Example: an AI total of 9 against the player's 6 costs the
                                    // player 3 health.
                                    Health.HealthPlayer = Health.HealthPlayer - (AIAllStats2 - AllPowerForRound);
                                    AIAllStats2 = 0;
                                    AllPowerForRound = 0;


                                }

                                if (AIAllStats2 < AllPowerForRound)
                                {
                                    Debug.Log("Ты вин");
                                    TablePL.LossPL();
                                    TableAI.LossAi();
                                    // Example: the player's 10 against the AI's 7 costs the AI 3
                                    // health.
                                    Health.HealthAI = Health.HealthAI - (AllPowerForRound - AIAllStats2);
                                    AIAllStats2 = 0;
                                    AllPowerForRound = 0;

                                }
                            }

                            else
                                if (AIAllStats2 == AllPowerForRound)
                            {
                                Debug.Log("Ничья");
                                TablePL.LossPL();
                                TableAI.LossAi();
                           
                                AIAllStats2 = 0;
                                AllPowerForRound = 0;

                            }

                            // This check also runs after the deeper block. There both totals are
                            // already 0, so it only fires when this level's own total went past
                            // the player's.
                            if (AIAllStats2 > AllPowerForRound)
                            {
                                Debug.Log("Ботик вин");
                                TablePL.LossPL();
                                TableAI.LossAi();
                                Health.HealthPlayer = Health.HealthPlayer - (AIAllStats2 - AllPowerForRound) ;
                                AIAllStats2 = 0;
                                AllPowerForRound = 0;
                            }
                        }
                        else
                            if (AIAllStats2 == AllPowerForRound)
                        {
                            Debug.Log("Ничья");
                            TablePL.LossPL();
                            TableAI.LossAi();
      
                            AIAllStats2 = 0;
                            AllPowerForRound = 0;

                        }

                        if (AIAllStats2 > AllPowerForRound)
                        {
                            Debug.Log("Ботик вин");
                            TablePL.LossPL();
                            TableAI.LossAi();
                            Health.HealthPlayer = Health.HealthPlayer - (AIAllStats2 - AllPowerForRound);
                            AIAllStats2 = 0;
                            AllPowerForRound = 0;

                        }
                    }

                    else
                        if (AIAllStats2 == AllPowerForRound)
                    {
                        Debug.Log("Ничья");
                        TablePL.LossPL();
                        TableAI.LossAi();
                    
                        AIAllStats2 = 0;
                        AllPowerForRound = 0;
                    }

                    // Trace: with the player at 5 and a first card worth 8, the AI wins at once,
                    // HealthPlayer drops by 3, and no card is instantiated.
                    if (AIAllStats2 > AllPowerForRound)
                    {
                        Debug.Log("Ботик вин");
                        TablePL.LossPL();
                        TableAI.LossAi();
                        Health.HealthPlayer = Health.HealthPlayer - (AIAllStats2 - AllPowerForRound);
                        AIAllStats2 = 0;
                        AllPowerForRound = 0;

                    }
                }

            }





            // Same draw-and-compare sequence as actionType 1, summing Power.
            if(actionType == 2)
            {
                if(countofcards >= 0)
                {
                    Debug.Log("сила");
                    AIAllStats2 = AIAllStats2 + (MenuFoCrds.CardsOfColodaAI[cardIndex = Random.Range(0, 6)].GetComponent<CardAI>().Power);

                    if (AIAllStats2 < AllPowerForRound)
                    {
                        Instantiate(MenuFoCrds.CardsOfColodaAI[cardIndex], HandAI.transform);
                        AIAllStats2 = AIAllStats2 + (MenuFoCrds.CardsOfColodaAI[cardIndex = Random.Range(0, 6)].GetComponent<CardAI>().Power);

                        if (AIAllStats2 < AllPowerForRound)
                        {
                            Instantiate(MenuFoCrds.CardsOfColodaAI[cardIndex], HandAI.transform);
                            AIAllStats2 = AIAllStats2 + (MenuFoCrds.CardsOfColodaAI[cardIndex = Random.Range(0, 6)].GetComponent<CardAI>().Power);

                            if (AIAllStats2 < AllPowerForRound)
                            {
                                Instantiate(MenuFoCrds.CardsOfColodaAI[cardIndex], HandAI.transform);
                                AIAllStats2 = AIAllStats2 + (MenuFoCrds.CardsOfColodaAI[cardIndex = Random.Range(0, 6)].GetComponent<CardAI>().Power);

                                if (AIAllStats2 == AllPowerForRound)
                                {
                                    Debug.Log("Ничья");
                                    TablePL.LossPL();
                                    TableAI.LossAi();
                                    AIAllStats2 = 0;
                                    AllPowerForRound = 0;

                                }

                                if (AIAllStats2 > AllPowerForRound)
                                {
                                    Debug.Log("Ботик вин");
                                    TablePL.LossPL();
                                    TableAI.LossAi();
                                    Health.HealthPlayer = Health.HealthPlayer - (AIAllStats2 - AllPowerForRound);
                                    AIAllStats2 = 0;
                                    AllPowerForRound = 0;

                                }

                                if (AIAllStats2 < AllPowerForRound)
                                {
                                    Debug.Log("Ты вин");
                                    TablePL.LossPL();
                                    TableAI.LossAi();
                                    Health.HealthAI = Health.HealthAI - (AllPowerForRound - AIAllStats2);
                                    AIAllStats2 = 0;
                                    AllPowerForRound = 0;

                                }
                            }

                            else
                                if (AIAllStats2 == AllPowerForRound)
                            {
                                Debug.Log("Ничья");
                                TablePL.LossPL();
                                TableAI.LossAi();
                                AIAllStats2 = 0;
                                AllPowerForRound = 0;

                            }

                            if (AIAllStats2 > AllPowerForRound)
                            {
                                Debug.Log("Ботик вин");
                                TablePL.LossPL();
                                TableAI.LossAi();
                                Health.HealthPlayer = Health.HealthPlayer - (AIAllStats2 - AllPowerForRound);
                                AIAllStats2 = 0;
                                AllPowerForRound = 0;

                            }
                        }
                        else
                            if (AIAllStats2 == AllPowerForRound)
                        {
                            Debug.Log("Ничья");
                            TablePL.LossPL();
                            TableAI.LossAi();
                            AIAllStats2 = 0;
                            AllPowerForRound = 0;

                        }

                        if (AIAllStats2 > AllPowerForRound)
                        {
                            Debug.Log("Ботик вин");
                            TablePL.LossPL();
                            TableAI.LossAi();
                            Health.HealthPlayer = Health.HealthPlayer - (AIAllStats2 - AllPowerForRound);
                            AIAllStats2 = 0;
                            AllPowerForRound = 0;

                        }

                    }

                    else
                        if (AIAllStats2 == AllPowerForRound)
                    {
                        Debug.Log("Ничья");
                        TablePL.LossPL();
                        TableAI.LossAi();
                        AIAllStats2 = 0;
                        AllPowerForRound = 0;

                    }

                    if (AIAllStats2 > AllPowerForRound)
                    {
                        Debug.Log("Ботик вин");
                        TablePL.LossPL();
                        TableAI.LossAi();
                        Health.HealthPlayer = Health.HealthPlayer - (AIAllStats2 - AllPowerForRound);
                        AIAllStats2 = 0;
                        AllPowerForRound = 0;

                    }
                }




            }





            // Same sequence again, summing Mana.
            if (actionType == 3)
            {
                if (countofcards >= 0)
                {
                    Debug.Log("мана");
                    AIAllStats2 = AIAllStats2 + (MenuFoCrds.CardsOfColodaAI[cardIndex = Random.Range(0, 6)].GetComponent<CardAI>().Mana);

                    if (AIAllStats2 < AllPowerForRound)
                    {
                        Instantiate(MenuFoCrds.CardsOfColodaAI[cardIndex], HandAI.transform);
                        AIAllStats2 = AIAllStats2 + (MenuFoCrds.CardsOfColodaAI[cardIndex = Random.Range(0, 6)].GetComponent<CardAI>().Mana);

                        if (AIAllStats2 < AllPowerForRound)
                        {
                            Instantiate(MenuFoCrds.CardsOfColodaAI[cardIndex], HandAI.transform);
                            AIAllStats2 = AIAllStats2 + (MenuFoCrds.CardsOfColodaAI[cardIndex = Random.Range(0, 6)].GetComponent<CardAI>().Mana);

                            if (AIAllStats2 < AllPowerForRound)
                            {
                                Instantiate(MenuFoCrds.CardsOfColodaAI[cardIndex], HandAI.transform);
                                AIAllStats2 = AIAllStats2 + (MenuFoCrds.CardsOfColodaAI[cardIndex = Random.Range(0, 6)].GetComponent<CardAI>().Mana);

                                if (AIAllStats2 == AllPowerForRound)
                                {
                                    Debug.Log("Ничья");
                                    TablePL.LossPL();
                                    TableAI.LossAi();
                                    AIAllStats2 = 0;
                                    AllPowerForRound = 0;

                                }

                                if (AIAllStats2 > AllPowerForRound)
                                {
                                    Debug.Log("Ботик вин");
                                    TablePL.LossPL();
                                    TableAI.LossAi();
                                    Health.HealthPlayer = Health.HealthPlayer - (AIAllStats2 - AllPowerForRound);
                                    AIAllStats2 = 0;
                                    AllPowerForRound = 0;

                                }

                                if (AIAllStats2 < AllPowerForRound)
                                {
                                    Debug.Log("Ты вин");
                                    TablePL.LossPL();
                                    TableAI.LossAi();
                                    Health.HealthAI = Health.HealthAI - (AllPowerForRound - AIAllStats2);
                                    AIAllStats2 = 0;
                                    AllPowerForRound = 0;

                                }
                            }

                                    // This draw check is not chained with else, so it also runs
                                    // after the deeper block. With both totals already 0 it
                                    // matches and clears the now empty tables again.
                                    if (AIAllStats2 == AllPowerForRound)
                                    {
                                        Debug.Log("Ничья");
                                TableAI.LossAi();
                                TablePL.LossPL();
                                        AIAllStats2 = 0;
                                        AllPowerForRound = 0;

                                    }

                                    if (AIAllStats2 > AllPowerForRound)
                                    {
                                        Debug.Log("Ботик вин");
                                        TablePL.LossPL();
                                        TableAI.LossAi();
                                        Health.HealthPlayer = Health.HealthPlayer - (AIAllStats2 - AllPowerForRound);
                                        AIAllStats2 = 0;
                                        AllPowerForRound = 0;

                                    }
                        }
                        else
                            if (AIAllStats2 == AllPowerForRound)
                            {
                                Debug.Log("Ничья");
                                TablePL.LossPL();
                                TableAI.LossAi();
                                AIAllStats2 = 0;
                                AllPowerForRound = 0;

                            }

                            if (AIAllStats2 > AllPowerForRound)
                            {
                                Debug.Log("Ботик вин");
                                TablePL.LossPL();
                                TableAI.LossAi();
                                Health.HealthPlayer = Health.HealthPlayer - (AIAllStats2 - AllPowerForRound);
                                AIAllStats2 = 0;
                                AllPowerForRound = 0;

                            }

                    }

                    else
                        if (AIAllStats2 == AllPowerForRound)
                            {
                                Debug.Log("Ничья");
                                TablePL.LossPL();
                                TableAI.LossAi();
                                AIAllStats2 = 0;
                                AllPowerForRound = 0;

                            }

                            if (AIAllStats2 > AllPowerForRound)
                            {
                                Debug.Log("Ботик вин");
                                TablePL.LossPL();
                                TableAI.LossAi();
                                Health.HealthPlayer = Health.HealthPlayer - (AIAllStats2 - AllPowerForRound);
                                AIAllStats2 = 0;
                                AllPowerForRound = 0;

                            }
                }




            }

        }


            // This runs whether or not cards were drawn: the turn goes back to the player,
            // PlayedCount is set to 1, and the player's total and choice flags are cleared.
            PleyerHod = true;
            Coloda.PlayedCount = 1;
            AllPowerForRound = 0;

            Heilths = false;
            POWER = false;
            MANAS = false;

        // Reopening the panel sets choose to true, which stops the timer in Update until the
        // player picks again.
        if (Choose.activeSelf)
        {
            Debug.Log("Уже активно");
        }
        else
        {
            Choose.SetActive(true);
            choose = true;
        }
        // Victory: Add coins go into Coinss, 10 trophies are added, and health, tables, hand, mana
        // and flags are reset as on defeat.
        if (Health.HealthAI <= 0)
        {
            Timer = 30;
            SceneBack.SetActive(true);
            SceneThis.SetActive(false);
            Aihod = false;
            PleyerHod = false;
            choose = true;
            Health.HealthAI = 25;
            Health.HealthPlayer = 25;
            Coinss = Coinss + Add;
            anim.Play("end");
            EndPanel.SetActive(true);
            TablePL.LossPL();
            HandPL.LossPL2();
            TableAI.LossAi();
            animg.Play("Cubock");
            Wins += 10;
            Heilths = false;
            POWER = false;
            MANAS = false;
            manaraunds = 5;
        }

    }
    #endregion
    /// <summary>
    /// Called from Update when the timer runs out. It resets the timer and mana before AiHods so
    /// that the next player turn starts fresh, and sets Aihod only after AiHods has returned.
    /// </summary>
    public void GameStart()
    {


        Timer = 30;
        manaraunds = 5;
        PleyerHod = false;
        AiHods();
        Aihod = true;

    }
    #region player

    /// <summary>
    /// All three handlers follow the same steps: set their own flag, hide the choice panel, let the
    /// timer run by clearing choose, and restart the timer at 30.
    /// </summary>
    public void helth()

    {

        Heilths = true;
        Choose.SetActive(false);
        choose = false;
        Timer = 30;
        PleyerHod = true;


    }
    /// <summary>
    /// Same steps as helth, setting POWER.
    /// </summary>
    public void Power()

    {
        POWER = true;
        Choose.SetActive(false);
        choose = false;
        Timer = 30;
        PleyerHod = true;

    }
    /// <summary>
    /// Same steps as helth, setting MANAS.
    /// </summary>
    public void Mana()

    {

        MANAS = true;
        Choose.SetActive(false);
        choose = false;
        Timer = 30;
        PleyerHod = true;

    }
    #endregion
}
