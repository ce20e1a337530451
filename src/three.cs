using UnityEngine;

/// <summary>
/// Card slot with the same take and buy logic as TakeTheCard, but with its own static fields.
/// </summary>
public class three : MonoBehaviour
{
    public GameObject MenuCard;
    public GameObject Card;
    public static GameObject MenuCard1;
    public static GameObject Card1;
    public GameObject gameObjects;
    public bool isbying = false;
    public bool buying = false;
    public static bool buying2;
    public int pruse = 0;
    public static int pruse2;
    public GameObject Pryse;
    public int HandSize;
    public Transform ListofColoda;
    public int value = 0;


    // Start is called before the first frame update
    private void Start()
    {
        // These statics are shared by every three instance, so the last one to run Start sets the
        // value for all of them.
        MenuCard1 = MenuCard;
        Card1 = Card;
        isbying = false;
        buying = false;
        // pruse2 keeps the price of the instance that ran Start last; the take methods check
        // each slot's own pruse.
        pruse2 = pruse;
        if (isbying == true)
        {
            value = 1;
        }
        else
        {
            value = 0;
        }

        // Если закрыли не сбросив данные, значит значения покупки сохранены
        if (PlayerPrefs.HasKey("Coins"))
        {
            // Each slot saves its purchase under "IsBuying" and its own object name.
            if (PlayerPrefs.GetInt("IsBuying" + name) == 0)
            {
                buying = false;
            }
            else
            {
                buying = true;
            }
        }
    }

    int boolToInt(bool val)
    {
        if (val)
            return 1;
        else
            return 0;
    }
    bool intToBool(int val)
    {
        if (val != 0)
            return true;
        else
            return false;
    }

    // Update is called once per frame
    void Update()
    {

        // A price of zero makes the card available without buying it.
        if (pruse == 0)
        {
            isbying = true;
        }
        // Once bought, the slot stays unlocked, the price label is hidden, and the flag is saved
        // every frame.
        if (buying == true)
        {
            isbying = true;
            Pryse.SetActive(false);
            PlayerPrefs.SetInt("IsBuying" + name, boolToInt(buying));
        }
        // The number of children under the deck list is the hand size checked against six.
        HandSize = ListofColoda.transform.childCount;
    }

    public void TakeTheCards()
    {
        if (HandSize < 6 && isbying == true)
        {
            // Only the last entry is compared, so the card just added is not added again.
            if (MenuFoCrds.CardsOfColoda[MenuFoCrds.lenOfList - 1] != Card)
            {
                MenuFoCrds.CardsOfColoda.Add(gameObjects);

            }
            else
            {
                Debug.Log("Карта уже выбрана");
            }

        }
        else if (HandSize < 6 && Fight.Coinss >= pruse && Fight.Coinss > 0)
        {
            buying = true;
            Fight.Coinss -= pruse;
        }
        else
        {
            Debug.Log("Нет места или денег");
        }

    }
    public void TakeTheCardMenu()
    {
        if (HandSize < 6 && isbying == true)
        {
            // The last entry is compared, and no card is added once the menu holds seven entries.
            if (MenuFoCrds.MenuOfColoda[MenuFoCrds.lenOfMenu - 1] != Card && MenuFoCrds.lenOfMenu - 1 <= 5)
            {
                MenuFoCrds.MenuOfColoda.Add(gameObjects);
                // Each spawned copy adds one child to the deck list, which raises the hand count.
                Instantiate(MenuCard, ListofColoda.transform);
                Card.SetActive(false);
            }
            else
            {
                Debug.Log("Карта уже выбрана");
            }

        }
        else if (HandSize < 6 && Fight.Coinss >= pruse && Fight.Coinss > 0)
        {
            buying = true;
        }
        else
        {
            Debug.Log("Нет места или денег");
        }

    }
}
