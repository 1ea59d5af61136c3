/*
 * Base class for xUnit tests that build Unity scene objects in code, using a static Host helper to
 * reset, configure and step the scene. The assembly attribute runs tests one at a time, because
 * each test resets that shared static state. Helpers create tagged objects, physics bodies and
 * audio clips, and fire trigger messages. Managers and Shop wire up a game in its buying state,
 * then step Host once so the setup takes effect.
 */
using HighlightingSystem;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds scene objects as a level's scene would hold them; every test starts from an empty scene.
/// </summary>
public abstract class World
{
    protected World()
    {
        // xUnit builds a new instance for each test, so this reset runs before every test.
        Host.Reset();
    }

    protected static GameObject Make(string name, string tag = "Untagged")
    {
        return new GameObject(name) { tag = tag };
    }

    protected static T Make<T>(string name, string tag = "Untagged") where T : Component
    {
        return Make(name, tag).AddComponent<T>();
    }

    /// <summary>
    /// A moving body with a trigger collider; gravity is off so only the pushes it gets move it.
    /// </summary>
    protected static Rigidbody Body(string name, string tag = "Player")
    {
        GameObject body = Make(name, tag);
        body.AddComponent<Collider>();
        Rigidbody rigidbody = body.AddComponent<Rigidbody>();
        rigidbody.useGravity = false;
        return rigidbody;
    }

    protected static void Enter(Component trigger, Component other)
    {
        // SendMessage calls OnTriggerEnter on every component of the trigger's object; if other
        // has no Collider, null is passed.
        trigger.gameObject.SendMessage("OnTriggerEnter", other.GetComponent<Collider>());
    }

    protected static AudioClip Clip(string name, float seconds = 1f)
    {
        // Mono clip at 44100 Hz, so the sample count is seconds times 44100, truncated: 1 second
        // gives 44100 samples and 0.5 gives 22050.
        return AudioClip.Create(name, (int)(seconds * 44100), 1, 44100, false);
    }

    protected static (GameManager game, Card card) Managers(int stars)
    {
        GameManager game = Make<GameManager>("GameManager");
        Card card = Make<Card>("CardManager");
        card.starNumber = stars;
        game.levelState = GameManager.LevelState.buying;
        // levelState is set before the step, so the first step already sees the buying state.
        Host.Step();
        return (game, card);
    }

    /// <summary>
    /// The managers, the card bar's UI with one card button, the mouse marker and the main camera.
    /// </summary>
    protected sealed class Shop
    {
        public readonly GameManager game;
        public readonly Card card;
        public readonly CardControlUI ui;
        public readonly Text stars;
        public readonly Image startImage;
        public readonly Sprite startSprite = new Sprite();
        public readonly Sprite restartSprite = new Sprite();
        public readonly MouseManager mouse;
        public readonly GameObject duang;
        public readonly CardButtonLogic button;
        public readonly Text count;
        public readonly ParticleSystem particle;

        public Shop(Card.cardType type, int starNumber)
        {
            (game, card) = Managers(starNumber);
            Camera camera = Make<Camera>("Main Camera", "MainCamera");
            // The camera looks along +z, so objects at z = 0 sit 10 units in front of it.
            camera.transform.position = new Vector3(0f, 0f, -10f);
            ui = Make<CardControlUI>("Canvas");
            stars = Make<Text>("StarText");
            startImage = Make<Image>("StartButton");
            startImage.sprite = startSprite;
            Host.Set(ui, "StarText", stars);
            Host.Set(ui, "StartButton", startImage.gameObject.AddComponent<Button>());
            Host.Set(ui, "StartImage", startSprite);
            Host.Set(ui, "ReStartImage", restartSprite);
            duang = Make("Duang");
            // Duang starts inactive; the mouse manager gets the inactive object.
            duang.SetActive(false);
            mouse = Make<MouseManager>("MouseManager");
            Host.Set(mouse, "Duang", duang);
            count = Make<Text>("Count");
            particle = Make<ParticleSystem>("Particle");
            // The object is named after the enum value plus "Card".
            button = Make<CardButtonLogic>(type + "Card");
            Host.Set(button, "cardType", type);
            Host.Set(button, "textUI", count);
            // The particle object is passed as a one-element array.
            Host.Set(button, "Particle_System", new[] { particle.gameObject });
            Host.Step();
        }
    }
}
