// The host: plays the engine's and the scene's part for the scripts in src/. It builds the scene
// in code and wires the fields an Inspector would, runs frames on the engine stand-in, and turns
// commands typed one a line into the clicks, drags, touches and collisions the scripts receive.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.Rendering.PostProcessing;
using UnityEngine.UI;

static class Program
{
    /// <summary>
    /// Length of each stepped frame in seconds. It is a power of two, so "wait" divides exactly:
    /// "wait 0.5" gives 0.5 / (1/64) = 32 frames.
    /// </summary>
    const float FrameTime = 1f / 64;
    /// <summary>
    /// Read together with CardEffects, SlotTypes and SlotPrices at the same index, so entry i
    /// builds one card template and one deck slot. Build looks up the Coloda fields "Card" + name
    /// and "CardPre" + name by reflection, so each name must match those fields exactly as spelled.
    /// </summary>
    static readonly string[] CardNames = { "One", "Two", "Three", "For", "Five", "Six", "Seven", "Seven1", "Seven2", "Seven3", "Seven4" };
    /// <summary>
    /// Each entry names a public bool field of Card that Build sets true on the template at the
    /// same index.
    /// </summary>
    static readonly string[] CardEffects = { "fermer", "himick", "vedyka", "homyak", "novich", "acvolang", "EarthSpiritEffect", "svin", "shitov", "ptitss", "SnakeEffect" };
    static readonly Type[] SlotTypes = { typeof(TakeTheCard), typeof(TakeTheCard), typeof(TakeTheCard), typeof(TakeTheCard), typeof(seven), typeof(three), typeof(CoinCardTakerA), typeof(CoinCardTakerB), typeof(CoinCardTakerC), typeof(CoinCardTakerE), typeof(CoinCardTakerG) };
    /// <summary>
    /// Copied into each slot's pruse. The slot's price object is shown only when its price is above
    /// zero, so Print writes "CardPreSeven2(15)" but plain "CardPreOne".
    /// </summary>
    static readonly int[] SlotPrices = { 0, 0, 0, 0, 0, 0, 5, 10, 15, 0, 25 };
    /// <summary>
    /// How many numbers each command takes. Command rejects a name missing here or a different
    /// count, so "wait" alone or "take 1 2" is malformed.
    /// </summary>
    static readonly Dictionary<string, int> ArgumentCounts = new Dictionary<string, int>
    {
        { "take", 1 }, { "back", 0 }, { "buy", 0 }, { "unlock", 1 }, { "start", 0 }, { "health", 0 }, { "power", 0 }, { "mana", 0 }, { "draw", 0 },
        { "play", 1 }, { "wait", 1 }, { "quality", 1 }, { "fps", 0 }, { "tv", 0 }, { "swipe", 4 }, { "spray", 0 }, { "exit", 0 },
    };
    /// <summary>
    /// Print reports a name under "shown" only while an object of that name is active in the
    /// hierarchy.
    /// </summary>
    static readonly string[] Panels = { "SceneBack", "SceneThis", "start", "choose", "EndPanel", "Proeb", "locked1", "unlocked1", "locked2", "unlocked2", "buyPrice", "fpsPanel", "decal", "fire" };

    /// <summary>
    /// Filled by Label in creation order, which is the order Print writes the visible labels.
    /// </summary>
    static readonly List<Text> labels = new List<Text>();
    static readonly List<Animation> animations = new List<Animation>();
    /// <summary>
    /// Set once by Build and then read by Command and Print.
    /// </summary>
    static GameObject start, slots, deck, hand, table, particles;
    static Fight fight;
    static BackToCOloda back;
    static Buy buy;
    static Coloda coloda;
    static Slider slider;
    static PostProcessProfile profile;
    static Fps fps;
    static PlayAnim tv;
    static Exite exit;
    static Transform cameraTransform;
    static Collider2D fireCollider;

    static void Main()
    {
        Console.OutputEncoding = System.Text.Encoding.UTF8;
        bool quit = false;
        // The stub Quit raises this event, so after "exit" the loop ends once that command's
        // frames and printout are done.
        Application.quitting += () => quit = true;
        Build();
        // This first frame lets every behaviour already active in the hierarchy run Start before
        // any command. Those under the hidden SceneThis start only after it is shown.
        Engine.Step(FrameTime);
        string line;
        while (!quit && (line = Console.ReadLine()) != null)
        {
            Console.WriteLine("> " + line);
            // Empty entries are dropped, so extra spaces are ignored. A blank line gives no words,
            // which Command reports as malformed.
            string error = Command(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
            if (error != null)
            {
                Console.WriteLine("error: " + error);
                // A rejected command runs no frames and prints no state.
                continue;
            }
            // Two frames, since Fight saves the coins a frame after they change.
            Engine.Step(FrameTime);
            Engine.Step(FrameTime);
            Print();
        }
    }

    /// <summary>
    /// The object is parented before its active flag is set. An inactive object still takes
    /// components, but its behaviours neither start nor update until it and all its parents are
    /// active.
    /// </summary>
    static GameObject Make(string name, GameObject parent, bool active = true)
    {
        var gameObject = new GameObject(name);
        if (parent != null)
        {
            gameObject.transform.SetParent(parent.transform);
        }
        gameObject.SetActive(active);
        return gameObject;
    }

    static Text Label(string name, GameObject parent)
    {
        Text label = Make(name, parent).AddComponent<Text>();
        labels.Add(label);
        return label;
    }

    static GameObject Animated(string name, GameObject parent, bool active = true)
    {
        GameObject gameObject = Make(name, parent, active);
        animations.Add(gameObject.AddComponent<Animation>());
        return gameObject;
    }

    /// <summary>
    /// The scene. Behaviours start and update in the order they are added, so the deck slots read
    /// the saved purchases before Fight, added near the end, takes the saved coins.
    /// </summary>
    static void Build()
    {
        var game = Make("Game", null);
        Text coins = Label("coins", game);
        Text cups = Label("cups", game);
        GameObject endPanel = Animated("EndPanel", game, false);
        Text reward = Label("reward", endPanel);
        Text coinsWon = Label("coinsWon", endPanel);
        GameObject proeb = Animated("Proeb", game, false);
        Text lossText = Label("lossText", proeb);
        GameObject cup = Animated("cup", game);
        // Kept inactive at the root so the templates under it never start or update. Each template
        // stays active itself, so a copy made from it is active.
        var prefabs = Make("prefabs", null, false);

        var sceneBack = Make("SceneBack", null);
        var menu = Make("menu", sceneBack);
        menu.AddComponent<MenuFoCrds>();
        back = menu.AddComponent<BackToCOloda>();
        start = Make("start", sceneBack);
        menu.AddComponent<StartButtonToggle>().STARTS = start;
        slots = Make("slots", sceneBack);
        deck = Make("deck", sceneBack);
        back.TableAi = slots.transform;
        back.TableAi2 = deck.transform;
        back.hand = deck;
        buy = Make("buy", sceneBack).AddComponent<Buy>();
        buy.pruse = 10;
        buy.Pryse = Make("buyPrice", buy.gameObject);
        // Each unlock pair starts locked. The locked object is the button "unlock" clicks, and
        // both halves are handed to Fight below.
        GameObject unlocked1 = Make("unlocked1", sceneBack, false);
        GameObject locked1 = Make("locked1", sceneBack);
        GameObject unlocked2 = Make("unlocked2", sceneBack, false);
        GameObject locked2 = Make("locked2", sceneBack);

        // Starts hidden, so its behaviours wait for the "start" command before their Start runs.
        var sceneThis = Make("SceneThis", null, false);
        var choose = Make("choose", sceneThis);
        Make("health", choose);
        Make("power", choose);
        Make("mana", choose);
        hand = Make("hand", sceneThis);
        hand.AddComponent<HandPL>().TableAi2 = hand.transform;
        table = Make("table", sceneThis);
        // Play puts the mouse on this point and sends the trigger only if the card arrives here.
        table.transform.position = new Vector3(0, 200, 0);
        // The collider handed to a card in OnTriggerEnter2D.
        table.AddComponent<Collider2D>();
        table.AddComponent<TablePL>().TableAi = table.transform;
        var handAI = Make("handAI", sceneThis);
        handAI.AddComponent<TableAI>().TableAi = handAI.transform;
        coloda = Make("draw", sceneThis).AddComponent<Coloda>();
        coloda.Hand = hand.transform;
        var handCount = sceneThis.AddComponent<count>();
        handCount.hand = hand;
        handCount.text2 = Label("cards", sceneThis);

        for (int i = 0; i < CardNames.Length; i++)
        {
            var card = Make("Card" + CardNames[i], prefabs).AddComponent<Card>();
            card.cost = 2;
            card.Helth = 3;
            card.Power = 8;
            card.Mana = 5;
            // GetField returns null for a name Card lacks, and SetValue on that null throws, so a
            // misspelled effect stops Build; the Coloda lookups below fail the same way.
            typeof(Card).GetField(CardEffects[i]).SetValue(card, true);
            // Hidden effect children. Print adds "+effect1" or "+effect2" after a card once that
            // child is shown.
            card.SpellEffectOne = Make("effect1", card.gameObject, false);
            card.SpellEffectTwo = Make("effect2", card.gameObject, false);
            var slotObject = Make("CardPre" + CardNames[i], slots);
            // The slot is set through dynamic, so each slot type must have every field written
            // below under the same name, or the runtime binder throws.
            dynamic slot = slotObject.AddComponent(SlotTypes[i]);
            slot.MenuCard = Make("Menu" + CardNames[i], prefabs);
            slot.Card = slotObject;
            slot.gameObjects = slotObject;
            slot.pruse = SlotPrices[i];
            // The price object is the slot's first child, which Print reads back through
            // GetChild(0).
            slot.Pryse = Make("price", slotObject, SlotPrices[i] > 0);
            slot.ListofColoda = deck.transform;
            typeof(Coloda).GetField("CardPre" + CardNames[i]).SetValue(coloda, slotObject);
            typeof(Coloda).GetField("Card" + CardNames[i]).SetValue(coloda, card.gameObject);
        }

        var quality = Make("quality", game);
        slider = quality.AddComponent<Slider>();
        quality.AddComponent<SLIDER>().slider = slider;
        var volume = Make("volume", game);
        // Print writes each of these four effects with "on" or "off" from its active flag.
        profile = new PostProcessProfile { settings = { new Bloom(), new ColorGrading(), new AmbientOcclusion(), new Vignette() } };
        volume.AddComponent<PostProcessVolume>().profile = profile;
        volume.AddComponent<Settings>();
        fps = Make("fpsButton", game).AddComponent<Fps>();
        fps.FPScounter = Make("fpsPanel", game);
        fps.fpsText = Label("fps", fps.FPScounter);
        tv = Make("tv", game).AddComponent<PlayAnim>();
        tv.gameObjects = Animated("tvScreen", tv.gameObject);
        tv.gameObjectS = Animated("tvHealth", tv.gameObject);
        tv.gameObjectR = Animated("tvAI", tv.gameObject);
        exit = Make("exit", game).AddComponent<Exite>();
        var camera = Make("camera", null);
        camera.transform.position = new Vector3(0, 0, -10);
        camera.AddComponent<mCamera>();
        // Print writes this transform's position and up vector.
        cameraTransform = camera.transform;
        Make("decal", null).AddComponent<DecalDestroyer>();
        var fire = Make("fire", null);
        fire.AddComponent<ExtinguishableFire>();
        // The collider the "spray" command makes the particles hit.
        fireCollider = fire.AddComponent<Collider2D>();
        particles = Make("particles", null);
        particles.AddComponent<ParticleSystem>();
        particles.AddComponent<ParticleCollision>();

        fight = game.AddComponent<Fight>();
        var health = game.AddComponent<Health>();
        health.fpsText1 = Label("you", sceneThis);
        health.fpsText2 = Label("ai", sceneThis);
        fight.HandAI = handAI.transform;
        fight.costText = Label("mana", sceneThis);
        fight.info = Label("total", sceneThis);
        fight.infoAI = Label("aitotal", sceneThis);
        fight.time = Label("clock", sceneThis);
        fight.coinsText = coins;
        fight.WinsText = reward;
        fight.WinsText2 = cups;
        fight.WinsText3 = lossText;
        fight.coinsText2 = coinsWon;
        fight.SceneBack = sceneBack;
        fight.SceneThis = sceneThis;
        fight.Tables = sceneThis;
        fight.Chooses = choose;
        fight.EndPanel = endPanel;
        fight.Proeb = proeb;
        // These three objects carry Animation components from the animations list, so any clip
        // played on them appears in Print's clips line.
        fight.gameObjects = endPanel;
        fight.gameObjectB = proeb;
        fight.gameObjectg = cup;
        fight.Cardts2 = unlocked1;
        fight.Cardts23 = locked1;
        fight.Cardts3 = unlocked2;
        fight.Cardts33 = locked2;
        // Six AI card templates with identical stats go into Fight's fields Card1 to Card6.
        for (int i = 1; i <= 6; i++)
        {
            var cardAI = Make("AICard" + i, prefabs).AddComponent<CardAI>();
            cardAI.Helth = 2;
            cardAI.Power = 2;
            cardAI.Mana = 2;
            typeof(Fight).GetField("Card" + i).SetValue(fight, cardAI.gameObject);
        }
    }

    /// <summary>Carries out one command; returns what is wrong with it, or null.</summary>
    static string Command(string[] words)
    {
        string name = words.Length > 0 ? words[0] : "";
        // Each word after the first is parsed with the invariant culture, and a word that fails
        // becomes NaN. So "take x" and "wait 1,5" are malformed, and a typed "NaN" is rejected
        // too.
        float[] numbers = words.Skip(1).Select(w => float.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out float n) ? n : float.NaN).ToArray();
        string malformed = "unknown or malformed command: " + string.Join(" ", words);
        if (!ArgumentCounts.TryGetValue(name, out int count) || numbers.Length != count || numbers.Any(float.IsNaN))
        {
            return malformed;
        }
        // 0 for commands without arguments; swipe reads all four numbers itself.
        float number = numbers.Length > 0 ? numbers[0] : 0;
        switch (name)
        {
            case "take":
                // Checks the slot is shown, then sends TakeTheCards before TakeTheCardMenu. Each
                // message reaches any component of the slot that has that method.
                return Child(slots, number, slot => Click(slot, () => slot.SendMessage("TakeTheCards", null), () => slot.SendMessage("TakeTheCardMenu", null)));
            case "back":
                return Click(back.gameObject, back.BadcktoColoda);
            case "buy":
                return Click(buy.gameObject, buy.PurchaseCard);
            case "unlock":
                // Only 1 and 2 are valid, so "unlock 3" returns "no unlock 3". Each clicks its
                // locked object, so it fails with "locked1 is not shown" once that object is
                // hidden.
                return number == 1 ? Click(fight.Cardts23, fight.Buy1) : number == 2 ? Click(fight.Cardts33, fight.Buy2) : "no unlock " + number;
            case "start":
                // The start button's two listeners hide the menu scene and show the game scene,
                // whose behaviours then start on the next frame.
                return Click(start, () => fight.SceneBack.SetActive(false), () => fight.SceneThis.SetActive(true));
            case "health":
            case "power":
            case "mana":
                // The button is the choose child of the same name, so the command fails while
                // choose or SceneThis is hidden. The listener is Fight's method for that stat.
                return Click(fight.Chooses.transform.Cast<Transform>().First(b => b.name == name).gameObject, name == "health" ? fight.helth : name == "power" ? fight.Power : fight.Mana);
            case "draw":
                return Click(coloda.gameObject, coloda.OnClick);
            case "play":
                return Child(hand, number, card => Click(card, () => Play(card.GetComponent<Card>())));
            case "wait":
                // Steps while frame < number / FrameTime: "wait 1" gives 64 frames, "wait 0.01"
                // gives 1, and zero or a negative time gives none. Main then adds its usual two.
                for (int frame = 0; frame < number / FrameTime; frame++)
                {
                    Engine.Step(FrameTime);
                }
                return null;
            case "quality":
                // Set directly, as a drag would, with no check that the slider is shown.
                slider.value = number;
                return null;
            case "fps":
                return Click(fps.gameObject, fps.FpsCounters);
            case "tv":
                return Click(tv.gameObject, tv.StartTV);
            case "swipe":
                // Each phase gets its own frame: the touch begins at the first point, then moves
                // to the second and ends there. So "swipe 0 0 300 0" is a drag of 300 to the
                // right.
                Touch(TouchPhase.Began, numbers[0], numbers[1]);
                Touch(TouchPhase.Moved, numbers[2], numbers[3]);
                Touch(TouchPhase.Ended, numbers[2], numbers[3]);
                // Clears the touch so later frames don't keep seeing the ended one.
                Input.touches = new Touch[0];
                return null;
            case "spray":
                // One particle hit on the fire's collider, delivered as OnParticleCollision to the
                // behaviours on the particles object.
                particles.GetComponent<ParticleSystem>().Collide(fireCollider);
                return null;
            case "exit":
                return Click(exit.gameObject, exit.Exit);
        }
        // Reached only by a name listed in ArgumentCounts that has no case above.
        return malformed;
    }

    /// <summary>
    /// The index is 1-based and counts hidden children too, while Print lists only shown ones, so a
    /// hidden child shifts the numbers against the printout. "take 0", "take 2.5" or one past the
    /// count gives "no slots card ...".
    /// </summary>
    static string Child(GameObject parent, float number, Func<GameObject, string> use)
    {
        int index = (int)number;
        if (index != number || index < 1 || index > parent.transform.childCount)
        {
            return "no " + parent.name + " card " + number;
        }
        return use(parent.transform.GetChild(index - 1).gameObject);
    }

    /// <summary>
    /// A hidden button can't be clicked. Its listeners run, in the given order, only when the
    /// object and all its parents are active.
    /// </summary>
    static string Click(GameObject button, params Action[] listeners)
    {
        if (!button.activeInHierarchy)
        {
            return button.name + " is not shown";
        }
        foreach (Action listener in listeners)
        {
            listener();
        }
        return null;
    }

    /// <summary>Drags the card to the table; on reaching it the card enters the table's trigger.</summary>
    static void Play(Card card)
    {
        // Take is called with the mouse on the table. The trigger message goes only if the card
        // then sits at the table's position.
        Input.mousePosition = table.transform.position;
        card.Take(card.transform);
        if (card.transform.position.Equals(table.transform.position))
        {
            card.gameObject.SendMessage("OnTriggerEnter2D", table.GetComponent<Collider2D>());
        }
    }

    static void Touch(TouchPhase phase, float x, float y)
    {
        // Replaces any touch with this one and steps a frame so Update sees it.
        Input.touches = new[] { new Touch { phase = phase, position = new Vector2(x, y) } };
        Engine.Step(FrameTime);
    }

    static void Print()
    {
        Console.WriteLine("shown: " + string.Join(" ", Panels.Where(p => GameObject.Find(p) != null)));
        foreach (Text label in labels.Where(l => l.gameObject.activeInHierarchy))
        {
            Console.WriteLine(label.name + ": " + label.text);
        }
        // A slot's first child is its price object. Its pruse is read through dynamic from the
        // slot's first MonoBehaviour, which is the slot script Build added.
        Console.WriteLine("slots: " + Names(slots, slot => slot.GetChild(0).gameObject.activeSelf ? "(" + ((dynamic)slot.GetComponent<MonoBehaviour>()).pruse + ")" : ""));
        Console.WriteLine("deck: " + Names(deck, menuCard => ""));
        Console.WriteLine("hand: " + Names(hand, Effects));
        Console.WriteLine("table: " + Names(table, Effects));
        Console.WriteLine("effects: " + string.Join(" ", profile.settings.Select(s => s.GetType().Name + (s.active ? " on" : " off"))));
        // Clips pile up from the first frame, since nothing here clears played.
        Console.WriteLine("clips: " + string.Join(" ", animations.SelectMany(a => a.played)));
        Console.WriteLine("camera: " + cameraTransform.position + " up " + cameraTransform.up);
    }

    static string Names(GameObject parent, Func<Transform, string> detail)
    {
        // Lists only children active themselves, in child order.
        return string.Join(" ", parent.transform.Cast<Transform>().Where(t => t.gameObject.activeSelf).Select(t => t.name + detail(t)));
    }

    static string Effects(Transform card)
    {
        // Each shown child of a card becomes "+name", so a card with only effect2 shown prints as
        // its name followed by "+effect2".
        return string.Concat(card.Cast<Transform>().Where(t => t.gameObject.activeSelf).Select(t => "+" + t.name));
    }
}
