/*
 * Sets up level 0-0 in the Host frame loop and plays a short session against it, printing the
 * state after each step. Main creates every object the scripts expect and fills their fields
 * through Host.Set before the first Host.Step, so each script's Start sees them. It then drives
 * input by calling the pointer handlers directly, sending mouse and trigger messages, and stepping
 * frames. The two dictionaries and starText are filled during setup and read back by Shop for each
 * printout.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Does the Unity player's part for level 0-0: builds the scene's objects from the game's scripts,
/// fills their Inspector fields, runs the frames and delivers the mouse and the trigger events.
/// </summary>
public static class Program
{
    /// <summary>
    /// One button component per card type except None. Click and the drag steps look them up by
    /// type.
    /// </summary>
    private static readonly Dictionary<Card.cardType, CardButtonLogic> buttons = new Dictionary<Card.cardType, CardButtonLogic>();
    /// <summary>
    /// One Text per card type. Each is handed to its button as textUI, and Shop reads it back.
    /// </summary>
    private static readonly Dictionary<Card.cardType, Text> counts = new Dictionary<Card.cardType, Text>();
    /// <summary>
    /// The same Text is given to the canvas as StarText, so Shop prints whatever the game last
    /// wrote there.
    /// </summary>
    private static Text starText;

    public static void Main()
    {
        GameObject managers = new GameObject("Managers");
        GameManager game = managers.AddComponent<GameManager>();
        Card card = managers.AddComponent<Card>();
        // Host.Set writes a field by reflection, as Inspector values would. Here the level starts
        // in the buying state with 15 stars.
        Host.Set(game, "levelState", GameManager.LevelState.buying);
        Host.Set(card, "starNumber", 15);

        // Camera.main finds a camera only on an active object tagged MainCamera, so the tag is
        // required.
        GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
        camera.AddComponent<Camera>();
        camera.transform.position = new Vector3(0f, 1f, -10f);
        // The Duang object starts inactive and is handed to MouseManager. Its position is printed
        // later while a card is dragged.
        GameObject duang = new GameObject("Duang");
        duang.SetActive(false);
        Host.Set(new GameObject("MouseManager").AddComponent<MouseManager>(), "Duang", duang);

        CardControlUI ui = new GameObject("Canvas").AddComponent<CardControlUI>();
        starText = new GameObject("StarText").AddComponent<Text>();
        GameObject startButton = new GameObject("StartButton");
        // The Start and Restart sprites are named so that the printout after the start press can
        // show which one the button holds.
        Sprite startImage = new Sprite { name = "Start" };
        startButton.AddComponent<Image>().sprite = startImage;
        Host.Set(ui, "StarText", starText);
        Host.Set(ui, "StartButton", startButton.AddComponent<Button>());
        Host.Set(ui, "StartImage", startImage);
        Host.Set(ui, "ReStartImage", new Sprite { name = "Restart" });

        // Enum.GetValues gives every cardType. None is skipped, so it gets no button, count or
        // particle.
        foreach (Card.cardType type in Enum.GetValues(typeof(Card.cardType)))
        {
            if (type == Card.cardType.None)
            {
                continue;
            }
            CardButtonLogic button = new GameObject(type + "Card").AddComponent<CardButtonLogic>();
            counts[type] = new GameObject(type + "Count").AddComponent<Text>();
            GameObject particle = new GameObject(type + "Particle");
            particle.AddComponent<ParticleSystem>();
            Host.Set(button, "cardType", type);
            Host.Set(button, "textUI", counts[type]);
            // Particle_System takes an array of GameObjects. Each button gets a single-element
            // array holding its own particle object.
            Host.Set(button, "Particle_System", new[] { particle });
            buttons[type] = button;
        }

        // The plank sits at x = 2 with a kinematic body and a hinge transform passed as
        // rotetatCenter. The loop below prints its position and tilt.
        GameObject plank = new GameObject("Plank");
        plank.transform.position = new Vector3(2f, 0f, 0f);
        plank.AddComponent<Collider>();
        plank.AddComponent<Rigidbody>().isKinematic = true;
        plank.AddComponent<AudioSource>();
        Host.Set(plank.AddComponent<cardEffectExample4>(), "rotetatCenter", new GameObject("Hinge").transform);

        // The Player tag and collider matter: the collider is the argument sent with
        // OnTriggerEnter to the exit.
        GameObject player = new GameObject("Player") { tag = "Player" };
        Collider playerCollider = player.AddComponent<Collider>();
        player.AddComponent<Rigidbody>().useGravity = false;
        GameObject exit = new GameObject("Exit");
        exit.AddComponent<Collider>();
        exit.AddComponent<NextSceneLogic>();

        // Prints each scene load, which makes a load triggered by the exit visible in the output.
        SceneManager.sceneLoaded += (scene, mode) => Console.WriteLine("Scene " + scene.name + " loaded");
        // One frame runs every script's Start and first Update before the shop is printed.
        Host.Step();
        Console.WriteLine("Level 0-0, buying: " + Shop());

        // Two left clicks on Rotate, then a left and a right click on Elastic. Click runs a frame
        // after each and prints the result.
        Click(Card.cardType.Rotate, PointerEventData.InputButton.Left);
        Click(Card.cardType.Rotate, PointerEventData.InputButton.Left);
        Click(Card.cardType.Elastic, PointerEventData.InputButton.Left);
        Click(Card.cardType.Elastic, PointerEventData.InputButton.Right);

        // Called directly, as the button's onClick would call it. No frame runs before the state
        // and the button's sprite name are printed.
        ui.OnStartClick();
        Console.WriteLine("Start pressed: " + game.GetLevelState() + ", button shows " + startButton.GetComponent<Image>().sprite.name);

        // One event object serves both OnBeginDrag and OnEndDrag.
        PointerEventData drag = new PointerEventData { button = PointerEventData.InputButton.Left };
        buttons[Card.cardType.Rotate].OnBeginDrag(drag);
        // The position is in screen pixels on the Host's 1920 × 1080 screen. The frame that
        // follows lets Update code see the new position before the marker is printed.
        Host.SetMousePosition(new Vector3(1150f, 480f, 0f));
        Host.Step();
        Console.WriteLine("Dragging Rotate, marker at " + duang.transform.position);
        // OnMouseEnter comes before OnEndDrag and OnMouseExit after it, so the drop happens while
        // the pointer is over the plank.
        plank.SendMessage("OnMouseEnter");
        buttons[Card.cardType.Rotate].OnEndDrag(drag);
        plank.SendMessage("OnMouseExit");
        Host.Step();
        Console.WriteLine("Rotate dropped on the plank: " + Shop());

        // Each round is 25 frames of 0.02 s, i.e. 0.5 s. Seven frames have run before the loop, so
        // the printed times are 0.64, 1.14, 1.64, 2.14 and 2.64 s.
        for (int i = 0; i < 5; i++)
        {
            Host.Step(25);
            Vector3 up = plank.transform.up;
            // Atan2(up.x, up.y) is the angle of the plank's up vector from world up in the x-y
            // plane. For example, up = (1, 0, 0) gives 90 and up = (0, 1, 0) gives 0.
            Console.WriteLine(string.Format("t = {0:F2} s: plank at {1}, tipped {2:F1} degrees", Time.time, plank.transform.position, Math.Atan2(up.x, up.y) * Mathf.Rad2Deg));
        }

        Console.WriteLine("Player enters the exit");
        exit.SendMessage("OnTriggerEnter", playerCollider);
        // If the trigger requested a scene load, it happens at the end of this frame. At that
        // point Host destroys every root object not marked to keep.
        Host.Step();
        // The reference comparisons show whether the two managers survived the load as the same
        // instances. The bool cast on plank is false once it has been destroyed.
        Console.WriteLine("Active scene " + SceneManager.GetActiveScene().name + ", state " + GameManager.gameManager.GetLevelState()
            + ", managers kept: " + (GameManager.gameManager == game && Card.cardManager == card)
            + ", stars " + Card.cardManager.starNumber + ", Rotate cards " + Card.cardManager.getCardNumber(Card.cardType.Rotate)
            + ", plank kept: " + (bool)plank);
    }

    /// <summary>
    /// Sends a pointer click with the given mouse button to the type's card, runs one frame, then
    /// prints the shop line.
    /// </summary>
    private static void Click(Card.cardType type, PointerEventData.InputButton mouseButton)
    {
        buttons[type].OnPointerClick(new PointerEventData { button = mouseButton });
        Host.Step();
        Console.WriteLine(mouseButton + " click on " + type + ": " + Shop());
    }

    /// <summary>
    /// Builds a line such as "stars 15, cards Rotate 0 Elastic 0", with one entry for each type in
    /// counts.
    /// </summary>
    private static string Shop()
    {
        string text = "stars " + starText.text + ", cards";
        foreach (KeyValuePair<Card.cardType, Text> count in counts)
        {
            text += " " + count.Key + " " + count.Value.text;
        }
        return text;
    }
}
