/*
 * Each instance adds its own GameObject to two shared static lists on Start, and every frame
 * copies their counts into static fields; Fight fills CardsOfColodaAI.
 */
using System.Collections.Generic;
using UnityEngine;

public class MenuFoCrds : MonoBehaviour
{
    public static List<GameObject> CardsOfColoda = new List<GameObject>();
    public static List<GameObject> CardsOfColodaAI = new List<GameObject>();
    public static List<GameObject> MenuOfColoda = new List<GameObject>();
    public static int lenOfList;
    public static int lenOfMenu;

    private void Start()
    {
        CardsOfColoda.Add(gameObject);
        MenuOfColoda.Add(gameObject);
    }

    public void Update()
    {
        lenOfList = CardsOfColoda.Count;
        lenOfMenu = MenuOfColoda.Count;
    }
}
